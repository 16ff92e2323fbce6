namespace GuideBook
{
    /// <summary>
    /// Sub pages of the guide book; the value is the GuideBook table row id and the title string id
    /// less 17000.
    /// </summary>
    public enum SubPageType
    {
        None = 0,
        Battle_Competitor,
        Battle_Self,
        Battle_Skill,
        EditTeam,
        Enhance,
        Grant,
        Evolution,
        Awake,
        Tech,
        BigCard,
        Runes,
        RuneRemodel,
        Office,
        HeroExchange,
        TimeLine,
        Area,
        JigsawType,
        UnlimitedTower,
        Citadel,
        Cross,
        RankBattle,
        Alliance,
        AllianceShrine,
        AllianceInstance,
        AllianceBattle
    }
}
