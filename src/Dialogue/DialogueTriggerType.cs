/*
 * Lists what can trigger a dialogue, grouped by area: main map and castle, team edits, stage
 * entries and draws, puzzle maps and mist, and entering battle.
 */
namespace Dialogue
{
    public enum DialogueTriggerType
    {
        /// <summary>
        /// None is the first member and so has the value 0, which means an unset trigger reads as
        /// None.
        /// </summary>
        None,

        // 首頁
        EnterMainMap,
        EnterMainCastle,

        // 隊伍
        TeamChangeHero,
        TeamChangeArmy,
        DefenseChangeHero,
        EnhanceHero,
        ItemUpHero,
        EvolutionHero,
        FireHeroMsg,
        FireHero,

        // 關卡
        EnterCross,
        EnterRob,
        RobFindTarget,
        EnterBar,
        EnterMarket,
        DrawCard,

        // 拼圖
        EnterMapWater,
        EnterMapFire,
        EnterMapWood,
        EnterMapEarth,
        EnterMapAcitvity,
        EnterMapMist,
        UnlockMist,

        //戰鬥
        EnterBattle
    }
}
