namespace Common.Mall
{
    /// <summary>
    /// None is -1, so Common is 0 and default(CardPackType) is Common, not None.
    /// </summary>
    public enum CardPackType
    {
        None = -1,
        Common,//普通抽英雄卡池
        Point,//士兵抽英雄卡池
        StepUp,//成長
        Box,//寶箱卡
    }
}
