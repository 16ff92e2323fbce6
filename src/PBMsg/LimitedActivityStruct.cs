namespace PBMsg
{
    /// <summary>
    /// One limited-time activity as the server sends it: its setting and its place in the list.
    /// </summary>
    public class LimitedActivityStruct
    {
        public LimitedActivitySetting Setting;
        public int SortScore;
    }

    /// <summary>
    /// 限時活動設定
    /// </summary>
    public class LimitedActivitySetting
    {
        public int Area;
        public string Name;
    }
}
