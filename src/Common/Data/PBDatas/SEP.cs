namespace Common.Data.PBDatas
{
    /// <summary>
    /// Job filter ids, counted from 1 in the order of the job tabs.
    /// </summary>
    public enum SEP
    {
        攻擊1 = 1,
        防禦2,
        回復3,
        干擾4,
        魔法5,
    }
}
