namespace Common.Data.PBDatas
{
    /// <summary>
    /// Element filter ids, counted from 1 in the order of the element tabs.
    /// </summary>
    public enum ATTRIBUTE
    {
        火1 = 1,
        水2,
        木3,
        光4,
    }
}
