public class StarClassifyUI : ClassifyUIBaseUI
{
    /// <summary>
    /// Star sort values begin at 41. Tab i maps to 41 + i.
    /// </summary>
    public override int StartIndex { get { return (int)SelectSort.STAR_ALL; } }
}
