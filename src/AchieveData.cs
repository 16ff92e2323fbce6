using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Common.Scripts.Datas.UIData;

/// <summary>
/// 達成條件枚舉
/// </summary>
public enum AchieveEventType
{
    COMPLETE,     // 達成
    UPDATE        // 更新
}

//成就類型，用來區分unlock type！站在show的角度（info）
public enum AchieveUnlockType
{
    Nil = -1,
    /// <summary>
    /// The members below take implicit values counting up from Default = 0, so PassJigsaw is 1 and
    /// BattleTutorial is 55. Adding or removing a member anywhere but at the end renumbers every
    /// member after it.
    /// </summary>
    Default,

    PassJigsaw,//通過拼圖關卡
    GetHeroCard,//得到英雄牌
    ArmyLevel,//兵隊等級
    MapRate,//通關率
    PassJigsawAndBuy,//關卡下開啟建築物
    GetJigsawAndBuy,//得到道具下開啟建築物

    MapBattleCount,//遭遇戰次數
    GetHeroTypeCount,//擁有英雄數
    Resource,//已擁有資源（4項幣別）
    MapStarCount,//總得星星數
    MultiplePassJigsaw,//已通過拼圖關卡（解鎖條件）

    SpendResource,//一次花費任意幣別
    WinCount,//遭遇戰獲勝次數
    PlunderCount,//掠奪達成次數
    OfficeSending,//派遣次數
    CrossCount,//修羅之門海選賽總場數
    EnhanceCount,//強化次數
    GreatCount,//進化次數
    DrawCardCount,//抽牌次數

    HeroLevel,//有英雄等級達N級
    HeroStar,//有英雄星等達N星
    TechLevel,//技術達N級
    GrantPoint,//獲得廉潔點數
    SpendResourceTotal,//累積花費任意幣別
    UnlockJigsawCount,//開啟拼圖次數
    JigsawStar,//拼圖獲得星數
    UnlockJigsaw,//開啟拼圖（僅檢查用）
    TopTotalAbility,//最高戰力
    OfficeLevel,//官府等級

    OfficePurchase,//受理任務次數
    OfficeProduce,//完成任務次數
    PlunderPoint,//掠奪成功次數
    BuyAltarCount,//購買祭壇次數

    UserLevel,//玩家等級
    AddAlliance,//加入聯盟

    GetHeroMultipleCard,//英雄牌獲得累積共幾張

    SolveAchieve,// 解決成就Error方式

    OpenURL,//開啟網頁

    Evolution,//進化

    DrawCardStar,//抽牌星等

    CrossPass,//修羅戰

    GetMultiplResources,//獲得多個資源

    RunesEnhance,// 符文強化

    RunesMake, // 符文製作

    Mission,// 抽獎活動任務

    AllianceInstanceBattle,//遭遇戰高難度通關

    UnlimitedTowerEnter,//進入無盡之塔

    UnlimitedTowerPass,//通過無盡之塔

    FightWorldBossCount, // 挑戰世界王次數

    DamageToWorldBoss,// 對世界王造成傷害

    DamageToAllWorldBoss,
    ComboInCommonBattle,
    FiveLinkInCommonBattle,
    UseActiveInCommonBattle,
    BattleTutorial,

}
/// <summary>
/// Adjust事件_類別
/// </summary>
public enum AdjustEventType
{
    /// <summary>
    /// The numeric suffixes are levels, not values. Counting on from GAME_START = 1, LV_UP6 is 5,
    /// LV_UP50 is 11 and TOTAL_CHARGE is 14. No member is 0, which is what default(AdjustEventType)
    /// holds.
    /// </summary>
    GAME_START = 1,
    LOGIN,
    LOGOUT,
    LV_UP,
    LV_UP6,
    LV_UP10,
    LV_UP15,
    LV_UP20,
    LV_UP30,
    LV_UP40,
    LV_UP50,
    OPEN_CHARGE,
    REGIST_SUCCESS,
    TOTAL_CHARGE,
}
/// <summary>
/// 聯盟攻擊事件_類別
/// </summary>
public enum AllianceBattleTypeEvent
{
    UPDATE_STATUS = 1, // 更新狀態
    UPDATE_TIME = 2, // 更新時間
    UPDATE_UI = 3, // 更新 UI
}
/// <summary>
/// 資料需求類型
/// </summary>
public enum AllianceDataType
{
    NONE = 0,           //無
    MemberListUpdate,        //成員列表
}
public enum AllianceInstanceEventType
{
    UPDATE_INSTANCE = 1,
}
public enum AllianceTeamEditEvent
{
    CHANGE_UI = 1, // 更換UI
    EDIT_ARMY = 2, // 編輯兵團
}
//Bgm、SFX的kind，跟id建議不要目前定義的SFX數字範圍(Kind配合AudioID)：
//BGM：1~500，值=500~1000
//SFX_UI：501~600，值=1000~2000
//SFX_Battle：601~800，值=3000~4000
//SFX_Voice：801~900，值=90000~99999
//SFX_BGM_headband：901~999，值=101~999
public enum AudioID
{
    /// <summary>
    /// In code the values fall into blocks: fixed tracks from 2 to 23, rotating tracks from 101,
    /// interface sounds from 1001, battle sounds from 3001, and a block from 90000. NONE = 0 is
    /// what an unset cue holds.
    /// </summary>
    NONE = 0,
    
    // 固定背景音樂
    BG_Map = 2,
    BG_EditPage = 3,
    BG_Fight = 4,
    BG_Alliance = 5,
    BG_ResultWin = 6,
    BG_ResultLose = 7,
    BG_Market = 8,//20170323 新增市集BGM
    BG_DrawCard = 9,//20170323 新增抽卡BGM
    BG_BattleNormal1 = 10,//20170404 一般遭遇戰斗BGM_111
    BG_BattleNormal2 = 11,//20170404 一般遭遇戰斗BGM_120
    BG_BattleBoss1 = 12,//20170404 Boss遭遇戰斗BGM_212
    BG_BattleBoss2 = 13,//20170404 Boss遭遇戰斗BGM_220
    BG_MapBlue = 14,//20170404 藍_用於藍地圖
    BG_MapRed = 15,//20170404 紅_用於紅地圖
    BG_MapGreen = 16,//20170404 緑_用於緑地圖
    BG_MapYello = 17,//20170404 黄_用於黃地圖
    BG_MapFog = 18,//20170404 霧_用於道具地圖
    BG_MapSea = 19,//20170404 海_用於宝物地圖
    
    BG_City = 20,//20170404 城仔 ，主選單

    BG_AllianceBattle = 21,// 聯盟攻擊BGM
    BG_Tower = 22, //20171213

    BG_Purchase = 23, // 聯盟抽獎

    // 輪播背景音
    BG_MS1 = 101,
    BG_MS2 = 102,

    // 介面音
    Click1 = 1001,
    Click2 = 1002,
    Cancel = 1003,
    Replace = 1004,
    ReceiveReward = 1005,
    UnLock = 1006,
    InCrease = 1007,
    NumberRun = 1008,
    Skip = 1009,

    // 介面音使用者
    Sign = 1201,
    GetCrossEnemy = 1202,
    EnhanceGrant = 1203,
    Left_Chain = 1205,
    Office = 1206,
    Awake = 1207,
    Evolution = 1208,
    Break = 1209,//20170404 突破介面音 增加

    TimeLine = 1220,
    JigsawUnLock = 1228, //20170420
    JigsawComplete = 1229, //20170420

    DrawCardChip = 1230, //20170820
    DrawCardBlue = 1231, //20170823
    DrawCardRed = 1232, //20170823
    
    StartBattlePVE = 3001,
    StartBattlePVP = 3002,
    NextStep = 3003,
    NextRound = 3004,
    UpGas = 3005,
    DownGas = 3006,
    Boss = 3007,
    Puzzle_Dump = 3008,
    Puzzle_Rotat = 3009,
    Puzzle_Move = 3010,
    Puzzle_Put = 3011,
    PlayCh = 3012,
    Puzzle_LongPress = 3013,
    SelectTarget = 3014,
    Hits = 3015,
    Enemy_Dead = 3016,
    SelectSkillTarget = 3017,
    Attack_Fighter = 3018,
    Attack_Guard = 3019,
    Attack_Archer = 3020,
    Attack_Master = 3021,
    Attack_Pastor = 3022,
    Trail = 3023,
    Restore = 3024,
    CoreRestore = 3025,
    CoreHurt = 3026,

    UpCD = 3027,
    DownCD = 3028,
    AddBuilding = 3029,
    RemoveBuilding = 3030,
    CallArmy = 3031,
    RemoveBlock = 3032,
    AddFloor = 3033,
    ExchangeBlock = 3034,
    ChangeAttributeBlock = 3035,
    EnemyDropTreasure = 3036,
    BossTalk = 3037,
    OpenMainSkill = 3038,

    LevelUp = 3039,

    OpenMonsterSkill = 3040,//創建怪物技能表現
    AddBuff = 3041,//予以大英雄增益效果
    AddDebuff = 3042,//予以大英雄減益效果

    Combo10 = 3043,//combo時程達到2~9 devid改為連鎖達成15
    Combo15 = 3044,//combo時程達到10~14 devid改為連鎖達成30
    Combo20 = 3045,//combo時程達到15~19 devid改為連鎖達成45
    Combo25 = 3046,//combo時程達到20~24 devid改為連鎖達成60
    Combo30 = 3047,//combo時程達到25~ devid改為連鎖達成75

    

    Hurt_Normal = 3100,
    Hurt_MultiBoom = 3101,
    Hurt_SingleBoom = 3102,
    Hurt_Beam = 3104,

    Tip_Hurt = 3500,
    Tip_Critical = 3501,
    Tip_Miss = 3502,
    Tip_Restore = 3503,

    CH = 90000,
    Put_Down = 90001,
    Warring = 90002,
    MonsterRemove = 90003,
    Drop = 90004,
    Attack_1 = 90005,
    Move = 90006,
    Attack_2 = 90007,
    Attack_3 = 90008,
}
/// <summary>
/// 戰鬥效果製造源對象類型
/// </summary>
public enum BattleActionKind
{
    Attack,
    Restore,
    AddGas,
    AddCD,
    ChangeAttribute,
    AddBuffer,
    AddHp,
    AddFloor,
    AddBuilding,
    RemoveBuffer,//消除Buffer
    Remove,//消除方塊儲存槽
    Reset,     
    Call,//召喚兵團
    Exchange,//交換兩個方塊
    MapMove,//殖民地技能效果行動

    AddAbilityValue, // 增短固定數值
    AddAbilityRate, // 增短固定數值比例
    /// <summary>
    /// The explicit 1000 keeps this kind apart from the implicit ones, which end at AddAbilityRate
    /// = 16. New kinds added above this line continue from 17.
    /// </summary>
    SelectOne = 1000,//精靈的先制命令(進圖，Start，Move，Do，End)專屬，額外處理
}
/// <summary>
/// 戰鬥中主角特效製造類型
/// </summary>
public enum BattleEffectArea
{
    Block,
    Monster,
}
/// <summary>
/// 戰鬥特效對象類型
/// </summary>
public enum BattleEffectType
{
    Attack,
    Hurt,
    AddBuffer,
    RemoveBuffer,
    Trail,
    Other
}
/// <summary>
/// 戰鬥事件類型
/// </summary>
public enum BattleEventType
{
    Hp = 0,
    Ch,
    SelectMonster,
    RemoveFollowBuffer,
    BufferUpdateLifeTime,
    MonsterSetSkill,
    Money,
    Treasure,
    Step,
    Round,
    FiveLink
}
public enum BattleReadyUIType
{
    Friend, // 朋友
    TeamCheck, // 檢視隊伍
    /// <summary>
    /// The value 2 is skipped, so a member added after NoFriend would take 4.
    /// </summary>
    NoFriend = 3, // 沒有請求朋友
}
public enum BattleResultType
{
    /// <summary>
    /// None takes -1 so that 0 and 1 stay with Lose and Win. As a result, default(BattleResultType)
    /// and any unset field read as Lose, not None.
    /// </summary>
    None = -1,
    /// <summary>
    /// 玩家戰敗
    /// </summary>
    Lose = 0,//必须是0，否则情况结果界面需要
    /// <summary>
    /// 玩家勝利
    /// </summary>
    Win = 1,//必须是1，否则情况结果界面需要
    /// <summary>
    /// 流程結束
    /// </summary>
    Ending = 2
}
/// <summary>
/// 戰鬥目標類型
/// </summary>
public enum BattleTargetType
{
    /// <summary>
    /// 核心
    /// </summary>
    Core,
    /// <summary>
    /// 棋盘网格
    /// </summary>
    MapBlock,
    /// <summary>
    /// 怪物
    /// </summary>
    Monster,
    /// <summary>
    /// 全隊？？？
    /// </summary>
    HeroData = 4,
    /// <summary>
    /// 形狀工廠
    /// </summary>
    ShapeFactory,
    /// <summary>
    /// 形狀方塊內Item
    /// </summary>
    ShapeBlock,
    /// <summary>
    /// 怪物資料
    /// </summary>
    MonsterData,
    /// <summary>
    /// 預測方塊
    /// </summary>
    PredictShapes
}
/// <summary>
/// 戰斗提示类型
/// </summary>
public enum BattleTipKind
{
    Hurt,
    Restore,
    HurtCritical,
    HurtMiss,
    Gas,
}
public enum BattleType
{
    PVE,
    PVP_CROSS,
    PVP_RANK_BATTLE,
    PVP_CITADEL,
    PVE_ALLIANCE,
    PVE_UNLIMITED_TOWER, // 無盡之塔
    PVE_ALLIANCE_BATTLE, // 聯盟攻擊
    PVP_ROB,
    PVP_CROSS_REAL_TIME,
    
    // 教學戰
    TEACH_1 = 101, // 教學戰 第二戰
    TEACH_3 = 103, // 教學戰 第四戰：束縛
    TEACH_11 = 111,// 寫下 wiki 1.13 步驟 done
    TEACH_12 = 112,// 神移技能教學 done
    TEACH_21 = 121,// 對宝箱使用 五聯連教學 done
    TEACH_22 = 122,// 宝箱五連鎖教學 done
}
/// <summary>
/// Only Hp, Atk and Def (1 to 3) mean the same here as in PlayerAbility and PlayerAbilityRate.
/// Value 4 is WholeAbility here but ChGrid in PlayerAbility, and 5 is AttributeRate here but MaxGas
/// in both of the others.
/// </summary>
public enum BreakAbility
{
    /// <summary>
    /// 生命（HP）
    /// </summary>
    Hp = 1,
    /// <summary>
    /// 攻撃力（ATK）
    /// </summary>
    Atk = 2,
    /// <summary>
    /// 防御力（DEF）
    /// </summary>
    Def = 3,
    /// <summary>
    /// 全能力
    /// </summary>
    WholeAbility = 4,
    /// <summary>
    /// 屬性增強
    /// </summary>
    AttributeRate = 5,//小心關連到PlayerAbilityRate裡的AttributeRate
}
public enum BuffRegionType
{
    /// <summary>
    /// No member is 0, because Nil is -1 and Global starts at 1, so default(BuffRegionType) is
    /// neither Nil nor a region.
    /// </summary>
    Nil=-1,
    /// <summary>
    /// ? 全局
    /// </summary>
    Global=1,
    /// <summary>
    /// ? 地域限定
    /// </summary>
    Area,
}
/// <summary>
/// buff生命類型
/// </summary>
public enum BufferLifeKind
{
    /// <summary>
    /// 無限形（true forever
    /// </summary>
    Infinite,
    /// <summary>
    /// 跟隨宿主（target die ，conditon）
    /// </summary>
    Follow,
    /// <summary>
    /// 回合（lastRound，time 單位是round，換算成 realTime 單位是s）
    /// </summary>
    RoundTime,
}
/// <summary> 
/// buff狀態等級
/// </summary>
public enum BufferStateLevel
{
    Nothing,
    Good,
    Combo,
    Bad,
}
public enum BufferType
{
    /// <summary>
    /// The value 1 is unused and Daze starts at 2. Because every value is explicit, members can be
    /// reordered without renumbering.
    /// </summary>
    Nil=0,
    Daze=2,//昏迷
    Poison=3,//中毒
    NewBlockAddFloor=4,//新進形狀增加障礙數量
    UpShapeAttribute=5,//新進形狀帶有神威擴大屬性
    UpAbilityRate = 6,//將場上的方塊強制升級為神威
    LockShapeFactor = 7,//lock 形狀工廠一回合
    ShapeCantRotate = 8,//形狀工廠旋轉形狀無效
    BeTargeted = 9,//被選為攻擊對象
    AddFloorAtRowsAfterBlockMoving = 10,//橫向移動後增加障礙
    AddFloorAtColumnsAfterBlockMoving = 11,//橫向移動後增加障礙
    IgnoreLock = 12,//玩家無視方塊被鎖定的技能: 劫后余生500s
    Taunt =13,//嘲讓 被攻撃的對象為該怪
}
/// <summary>
/// 領取獎勵事件
/// </summary>
public enum CardPackEventType
{
    BIGCARD_CLOSE = 0,      // 關閉大卡事件
}
/// <summary>
/// 检查是否可以确认后才继续
/// </summary>
public enum CheckConfirmMethod
{
    None = 0,                                   // 同意書
    OfficePointForOffice = 1,                   // 玩家廉潔點不足通知：官府
    OfficePointForRob = 2,                      // 玩家廉潔點不足通知：遠征
    Donate = 3,                                 // 祭天：一般捐獻
    DonateWithEnhance = 4,                      // 祭天：強化捐獻
    ActivityFirstInGame = 5,                    // 活動報到
    FastPassInGame = 6,                         // 一鍵通關
    BuyPromotion = 7,                           // 限時優惠推薦包
    IAPPackagePopUp = 8,                        // 特例限定的 IAP 禮包，進入時彈出
    BuyCardRes = 9,                             // 購買玩法道具
    OpenAllianceExBonus = 10,                   // 官府加盟受益伯開啓
    IntoRunesRemodel = 11,                      // 進入符文賦予的條件
    ForceRemodelRunes = 12,                     // 強制詞綴改造 (二度發動)
    CancelRemodelResult = 13,                   // 是否保留詞綴改造的結果
    MarketSummon = 14,                           // 市集抽卡 
    FootholdInnlBuy = 15,
    SkipDialogue = 16,                          // 是否跳過對話
}
/// <summary>
/// 检查是否可以确认类型
/// </summary>
public enum CheckConfirmType
{
    OneTime = 0,                // 至少執行一次
    OneDay,                     // 以天來算執行一次
}
public enum CollectionEvenType
{
    CLICK_MENU = 0,
}
/// <summary>
/// The names follow UnityEngine.Color's static colors in alphabetical order. Gray (3) and Grey (5)
/// are separate members here, though Unity returns the same color for both.
/// </summary>
public enum ColorEnum
{
    Black,
    Blue ,
    Cyan,
    Gray,
    Green,
    Grey ,
    Magenta,
    Red ,
    White,
    Yellow
}
public enum CrossDataType
{
    NONE = 0,               // 無
    CROSS_MAIN_UPDATE,      // 主資料
    UPDATE_RELEASE,         // 更新發布
    UPDATE_REWARD_INFO,     // 領獎資訊
    UPDATE_REMAIN_TIME,     // 修羅台時間更新
}
/// <summary>
/// 排行榜獎勵類型（含獎勵更新）
/// </summary>
public enum CrossRankRewardType
{
    TOTAL = 0,             // 總排行榜
    AREA,                 // 分區排行榜
    TOKEN,               // 修羅令排行榜
}
/// <summary>
/// 排行榜更新類型
/// </summary>
public enum CrossRankUpdateType
{
    MAIN = 0,              // 主排行榜獎勵 - 天命戰敗
    USER,                  // 個人頭像區排行榜
    TOTAL,                 // 總排行榜
}
/// <summary>
/// 排行榜獎勵類型（含獎勵更新）
/// </summary>
public enum CrossRealTimeRankRewardType
{
    TOTAL = 0,             // 總排行榜
    AREA,                 // 分區排行榜
    TOKEN,               // 修羅令排行榜
}
/// <summary>
/// 排行榜更新類型
/// </summary>
public enum CrossRealTimeRankUpdateType
{
    MAIN = 0,              // 主排行榜獎勵 - 天命戰敗
    USER,                  // 個人頭像區排行榜
    TOTAL,                 // 總排行榜
}
/// <summary>
/// 戰報狀態
/// </summary>
public enum CrossRealTimeRpStatus
{
    LOSE = 0,       // 戰敗
    WIN = 1,        // 勝利
    ING = 2,        // 戰鬥中
}
/// <summary>
/// 修羅戰流程
/// </summary>
public enum CrossRealTimeStep
{
    NORMAL = 1,             // 一般流程
    /// <summary>
    /// PARTY takes 2, which pushes FIGHTING to 3 and REWARDS to 4. In CrossStep the same names are
    /// 2 and 3, so a step value from one flow does not fit the other.
    /// </summary>
    PARTY,                  // 準備流程
    FIGHTING,               // 戰鬥流程
    REWARDS,                // 領獎流程
}
public enum CrossRealTimeUIType
{
    NORMAL = 0,              // UI 類型：保護中、再戰資訊
    FIGHT = 1,              // UI 類型：決戰，隊伍編輯
    RANK = 2,               // UI 類型：本週排名、領獎
    REPORT = 3,             // UI 類型：戰報
    /// <summary>
    /// ATTACK and DEFENSE reuse 0 and 1, the values of NORMAL and FIGHT. A switch cannot list both
    /// names of one value, and ToString on 0 or 1 may return either name.
    /// </summary>
    ATTACK = 0,             // 修羅戰：奪回之戰
    DEFENSE = 1,            // 修羅戰：防衛戰
}
/// <summary>
/// 戰報狀態
/// </summary>
public enum CrossRpStatus
{
    LOSE = 0,       // 戰敗
    WIN = 1,        // 勝利
    ING = 2,        // 戰鬥中
}
/// <summary>
/// 修羅戰流程
/// </summary>
public enum CrossStep
{
    NORMAL = 1,             // 一般流程
    FIGHTING,               // 戰鬥流程
    REWARDS,                // 領獎流程
}
public enum CrossUIType
{
    NORMAL = 0,              // UI 類型：保護中、再戰資訊
    FIGHT = 1,              // UI 類型：決戰，隊伍編輯
    RANK = 2,               // UI 類型：本週排名、領獎
    REPORT = 3,             // UI 類型：戰報
    /// <summary>
    /// ATTACK and DEFENSE share 0 and 1 with NORMAL and FIGHT, so a switch cannot have a case for
    /// both names of one value, and ToString may return either name.
    /// </summary>
    ATTACK = 0,             // 修羅戰：奪回之戰
    DEFENSE = 1,            // 修羅戰：防衛戰
}
/// <summary>
/// 外交事件
/// </summary>
public enum DepositEventTypeEvent
{
    GoOtherFeature = 1, // 前往其他功能
}
public enum DiplomacyTypeEvent
{
    UPDATE_FB_INFO = 1, // 更新 FB 朋友資料
}
public enum DrawCardBg
{
    None = 0,
    DrawCard = 1,
}
public enum DrawCardType
{
    /// <summary>
    /// The values are codes, not card counts: TEN_CARDS is 2.
    /// </summary>
    ONE_CARD = 1,
    TEN_CARDS = 2,
}
public enum EditArmyType
{
    Normal = 1,
    Alliance = 2,
}
/// <summary>
/// 效果buff類型
/// </summary>
public enum EffectBufferKind
{
    /// <summary>
    /// None comes last (4), so default(EffectBufferKind) and any unset field read as Good, not
    /// None.
    /// </summary>
    Good,
    Bad,
    Poison,
    Daze,
    None,
}
public enum EffectHurtKind
{
    NormalSmall,
    NormalBig,
    MultiBoom,
    SingleBoom,
    Beam,
}   
/// <summary>
/// 特效線段類型
/// </summary>
public enum EffectTrailKind
{
    NormalSmall,
    NormalBig,
    Beam,
}
/// <summary>
/// 進化/升級 顯示結果 2016.11.29
/// </summary>
public enum EnhanceUpPageType
{
    /// <summary>
    /// These are the same values as ExpExchangeType, so a cast between the two keeps Enhance and
    /// ItemUp.
    /// </summary>
    Enhance = 1,
    ItemUp = 2,
}

public enum EnhanceUpStepType
{
    Step1 = 1,
    Step2 = 2,
}
/// <summary>
/// 聯盟攻擊Boss武將屬性列舉
/// </summary>
public enum Enum_AllianceBattleBossAttribute
{
    /// <summary>
    /// Blue to Yellow hold 1 to 4, as in PlayerAttribute, and None = 0 matches PlayerAttribute.Nil.
    /// Fog = 5 and AnyOne = -1 have no PlayerAttribute counterpart.
    /// </summary>
    AnyOne = -1,    //任意
    None = 0,       //無色
    Blue,           //藍色
    Red,            //紅色
    Green,          //緑色
    Yellow,         //黄色
    Fog,            //霧色

}
/// <summary>
/// 聯盟攻擊獎勵類別
/// </summary>
public enum Enum_AllianceBattleRewardsType
{
    Alliance = 0,   //聯盟獎勵
    Personal,       //個人獎勵
}
/// <summary>
/// 修羅級別列舉
/// </summary>
public enum Enum_Rank
{
    Adventurers = 1,//冒险者
    TrialsMan,      //历练者
    GoodFighter,    //善道士
    GodExecutor     //神执行
}
/// <summary>
/// 双刃天命主程序类型
/// </summary>
public enum Enum_RankBattle_MainProcess_Type
{
    OppenentTeam    = 1,    // 隊伍確認
    WinningStreak           // 連勝揭示
    ,RankChange             // 段位變更揭示
    ,MainUI                 // 入口主界面
}
/// <summary>
/// 双刃天命任务UI类型
/// </summary>
public enum Enum_RankBattle_Ranking_UI_Type
{
    EliteRanking = 0,   // 强者排行榜
    Rewards,            // 宝箱奖励
}
//----------------------------------------------------------
/// <summary>
/// 任务结果
/// </summary>
public enum Enum_RankBattle_Result
{
    None = 0,   // 無結果
    Lose,       // 敗北
    Win,        // 勝利
}
/// <summary>
/// 双刃天命任务状态
/// </summary>
public enum Enum_RankBattle_Status
{
    Normal = 0,         // 主流程
    GetReward,          // 結算獎勵
    Ending,             // 結束本次
    Close,              // 結束
}
/// <summary>
/// 双刃天命任务UI类型
/// </summary>
public enum Enum_RankBattle_UI_Type
{
    MainProcess = 0,    // 主流程
    Store,              // 奖励商店
}
//----------------------------------------------------------
/// <summary>
/// 進化介面狀態
/// </summary>
public enum EvolutionResultStatus
{
    Null = 0,
    Evo = 1,            //進化
    Evo_Break = 2,      //進化+ 突破
    Break = 3,          //突破
}
/// <summary>
/// 進化結果類型
/// </summary>
public enum EvolutionResultType
{
    /// <summary>
    /// The value 2 is unused; SP_Break is 3.
    /// </summary>
    Normal = 1, 
    SP_Break = 3,       //起源結放
}
/// <summary>
/// 進化/升級 交換狀態 2016.09.21
/// </summary>
public enum ExpExchangeType
{
    Enhance = 1,// 強化
    ItemUp = 2,
}
/// <summary>
/// 據點 活動類型
/// </summary>
public enum FhActiveBattleType
{
    Nil = -1,
    RESOURCE_HALF = 1, //資源半價
    EXP_UP = 2,       //經驗倍增 
    TREASURE_UP = 3, //寶箱增益 
    CHIP_UP = 4, //技能片增益 
    HELP_UP = 5,//遺跡加抽
}
/// <summary>
/// 箱子，彈出列表種類
/// </summary>
public enum FilterMenuType
{
    Shape = 1,
    Team  = 2,
}

public enum FingerDirection
{
    /// <summary>
    /// The values step by a quarter turn of 90: RD 0, RU 90, LU 180, LD 270.
    /// </summary>
    RU = 90, 
    RD = 0,
    LD = 270,
    LU = 180, 
}
/// <summary>
/// 據點活動類型
/// </summary>
public enum FootholdActivityType
{
    Nil = -1,
    All = 0,
    /// <summary>
    /// Soul values take the PlayerAttribute numbers directly, so SOUL_BLUE is 1 and SOUL_YELLOW is
    /// 4, the same numbers as Blue and Yellow.
    /// </summary>
    SOUL_BLUE = (int)PlayerAttribute.Blue,       //藍靈魂
    SOUL_RED = (int)PlayerAttribute.Red,//紅靈魂 
    SOUL_GREEN = (int)PlayerAttribute.Green, //緑靈魂
    SOUL_YELLOW = (int)PlayerAttribute.Yellow, //黄靈魂 
    /// <summary>
    /// Each body value is its soul value plus 4. Blue 1 gives MEAT_BLUE 5 and Yellow 4 gives
    /// MEAT_YELLOW 8, which leaves MONEY free at 9. Renumbering PlayerAttribute moves all eight of
    /// these values.
    /// </summary>
    MEAT_BLUE = (int)PlayerAttribute.Blue + 4, //藍肉體
    MEAT_RED = (int)PlayerAttribute.Red + 4,//紅肉體 
    MEAT_GREEN = (int)PlayerAttribute.Green + 4, //緑肉體
    MEAT_YELLOW = (int)PlayerAttribute.Yellow + 4,//黄肉體 
    MONEY = 9,//獸人金錢量
    ATK_RED = 10,//經歷斗爭的獸人 
    HP_GREEN = 11,//經歷施法的獸人 
    DEF_YELLOW = 12,//經歷防禦的獸人 
    ARMY_CHIP__BLUE = 13, //藍色技能片  
    ARMY_CHIP_RED = 14, //紅色技能片 
    ARMY_CHIP_GREEN = 15, //綠色技能片
    ARMY_CHIP_YELLOW = 16,//黄色技能片
    EVENT_KEY = 17,//遺跡塔通關次數
    EVENT_BOSS = 18,//遺跡塔Boss 
    RES_BLUE = 19,//藍寶石
    EVENT_RED = 20,//紅色英雄
    EVENT_GREEN = 21,//綠色英雄
    EVENT_YELLOW = 22,//黄色英雄
}
/// <summary>
/// buff類型
/// </summary>
public enum FootholdBuffType
{
    Nil = -1,
    Office = 1, //增加廉潔點數
    HeroUpAbility = 2, // 戰力增加
    ArmyUpAbility = 3, // 技能片強化增加
    Money = 4, //增加資源
}
/// <summary>
/// 據點buff值 改 值的計算方式
/// </summary>
public enum FootholdBuffUnit
{
    Nil = -1, 
    Absolute = 1,//絕對數值
    Percentage = 2,//百分比
}
/// <summary>
/// 據點旅館 點擊類型
/// </summary>
public enum FootholdInnClickType
{
    Nil = -1,
    ACHIEVE = 1,   //達成   
    BUY = 2, //購買 
}
/// <summary>
/// 寶箱類別
/// </summary>
public enum FootholdTreasureType
{
    Nil = -1, 
    GOLD = 1,   //黄金寶箱   
    SILVER = 2, //白銀寶箱 
    COPPER = 3, //黄銅寶箱 
}
/// <summary>
/// 據點活動類型
/// </summary>
public enum FootholdType
{
    Nil = -1,
    All = 0,// 20150122 全部
    MainBattle = 1,//主線遭遇戰
    Recruit = 2,//兵站招募
    TreasureBattle = 3,//宝物遭遇戰
    Show = 4,//外交表演
    BuyBuff = 5,//風鈴閣buff
    Inn = 6,//旅館
    AllianceBattle = 7,//官府加盟 - 聯盟遭遇戰
    RemainBattle = 8,//官府加盟 - 遺跡遭遇戰
    HeroBattle = 9,//官府
    Resource = 10,//市場
    Runes = 11,//符文
    TreasureMap = 12, // 線上遭遇
    ActivityBattle = 111, // 線上遭遇 - 活動戰
}
/// <summary>
/// 好友項目類型(好友、搜尋新朋友)
/// </summary>
public enum FriendItemType
{
    ADD = 0,
    DELETE = 1,
}
/// <summary>
/// 新朋友請求類型(聯盟、外交)
/// </summary>
public enum FriendReqType
{
    BATTLE = 1,     // 戰鬥
    DIPLOMACY = 2,  // 外交
    PVP = 3,        // 遠征
    CITADEL,        // 要塞戰
    /// <summary>
    /// UNREQUITED is 5 here and 6 in FriendshipType, so these two enums do not convert by casting
    /// even where the names match.
    /// </summary>
    UNREQUITED,     // 單相思
    ALLIANCE,       // 聯盟
    ALLIANCE_BATTLE, // 聯盟攻擊
    MAIN_LINE, // 主線遭遇戰
    SEA, // 海域遭遇戰
    TOWER, // 無盡之塔
    CROSS_REAL_TIME, // 修羅戰
}
public enum FriendshipType
{
    FRIEND = 0,      // 朋友
    FOLLOW = 1,      // 關注
    STRENGE = 2,     // 陌生人
    PVP = 3,         // 對手
    MYSELF = 4,      // 這是自己
    CITADEL = 5,     // 要塞戰 - 防禦隊
    UNREQUITED,     // 單相思
    ALLIANCE_BATTLE, // 聯盟攻擊
}
public static class GPGSIds
{
    /// <summary>
    /// A const string is copied into each caller at compile time, so code built in another assembly
    /// keeps the old value until it is rebuilt.
    /// </summary>
    public const string achievement_get_resources = "ACHIEVEMENT_ID_PLACEHOLDER";
}
/// <summary>
/// 遊戲平台
/// </summary>
public enum GamePlatform
{
    Unknown = 0,
    Google,
    Apple,
}
/// <summary>
/// Guild Step
/// </summary>
public enum GuideStep
{
    OPERATION_101 = 101,
    OPERATION_102 = 102,
    CBDIALOGU_1 = 103,
    CBDIALOGU_2 = 104,
    BATTLE_TEACH = 105,
}
/// <summary>
/// Guild Type
/// </summary>
public enum GuideType
{
    TALKING = 1,
    GUIDE = 2,
    NAME = 3,
    DIALOGUE = 4,
}
/// <summary>
/// 成就interface顯示用資料內容
/// </summary>
public interface IAchieve
{
    /// <summary>
    /// 依照參數初始化成就
    /// </summary>
    /// <param name="id">達標項目(英雄id)</param>
    /// <param name="index">類型名稱</param>
    /// <param name="param">所需的資訊</param>
    /// <param name="server">是否為server給的值</param>
    /// <param name="solve">現在時間的原因是否跳過close</param>
    void init(int id, int index, List<Json> param, int server, bool solve, string customStr);

    /// <summary>
    /// 依照父類型決定的成就類型
    /// </summary>
    AchieveUnlockType AchieveType { get; }
    /// <summary>
    /// 顯示於AchieveCondition上的條件
    /// </summary>
    string ConditionStr { get; }
    
    /// <summary> 對應後端,patternid </summary>
    int PatternId { get; }
    
    /// <summary>
    /// 是否可以被連結
    /// </summary>
    bool Hyperlink { get; }

    /// <summary>
    /// 點擊後跳轉
    /// </summary>
    void ClickGo();
}
/// <summary>
/// 外交、好友系統中3個分類項目的interface
/// </summary>
public interface IComDeposit
{
    void Show(DepositEventType type);
    void Destroy();
    /// <summary>
    /// 外交頁面的類型
    /// </summary>
    DepositEventType PageType { get; set; }
    /// <summary>
    /// 外交頁面的UI類型
    /// </summary>
    DepositUIStyle UIStyle { get; }
}
public interface IDiplomacyPage
{
    void Show();
    void Hide();
    void UpdateList();
    void SortList();
    void SearchMember();
    DiplomacyPageType PageType { get; }
    bool SearchMode { get; }
}
public interface IEnhanceUp
{
    EnhanceUpPageType PageType { get; }
    int CurrentResource { get; set; }
    void GoEnhanceUp();
    void UpdatelCalculate();
    void OnChangePlayer();
    void Show();
    void Hide();
}
/// <summary>
/// As an IEnumerator, a chain can be yielded inside a Unity coroutine. Each Then call returns an
/// IEnumeratorV2, so calls can be strung together.
/// </summary>
public interface IEnumeratorV2
       : IEnumerator
{
    bool isDone { get; }
    bool pause { get; set; }

    /// <summary>
    /// 這個method跟其他非協程的不一樣，是直接立刻返回成功。
    /// 所以請勿使用StopImmediate()的方式來停止MonoMgr的協程。
    /// </summary>
    void Stop(bool force = true);
    Coroutine Start(object target = null);
    IEnumeratorV2 Then(IEnumerator routine);
    IEnumeratorV2 Then(Func<IEnumerator> routine);
    IEnumeratorV2 ThenAction(Action action,float delay = 0.0f);
    IEnumeratorV2 ThenWaitTime(float time);
    IEnumeratorV2 ThenWaitFrame(int frame);
    /// <summary>
    /// Because there are params overloads for both IEnumerator[] and Func&lt;IEnumerator&gt;[], a
    /// call with no arguments or a bare null is ambiguous and does not compile. Pass a typed empty
    /// list instead.
    /// </summary>
    IEnumeratorV2 ThenParallel(params IEnumerator[] routines);
    IEnumeratorV2 ThenParallel(IList<IEnumerator> routines);
    IEnumeratorV2 ThenParallel(params Func<IEnumerator>[] routines);
    IEnumeratorV2 ThenParallel(IList<Func<IEnumerator>> routines);
    /// <summary>
    /// As with ThenParallel, a call with no arguments or a bare null matches both params overloads
    /// and does not compile.
    /// </summary>
    IEnumeratorV2 ThenSerial(params IEnumerator[] routines);
    IEnumeratorV2 ThenSerial(IList<IEnumerator> routines);
    IEnumeratorV2 ThenSerial(params Func<IEnumerator>[] routines);
    IEnumeratorV2 ThenSerial(IList<Func<IEnumerator>> routines);
}
/// <summary>
/// 一次管理一個祼資料所有的服務端與客戶端的流程
/// 每一個接口負責管理一種祼資料，然後對外服務
/// </summary>
public interface IGameDatas
    {
        void Clear();
    }
public interface IQuickTeamEdit
{
    IList<string> AllowedToBattleList { get; set; }                 // 可以上陣的怪物
    void FilterByBattleRule();                                      // 過濾戰鬥規則
    bool IsInResting { get; }                                       // 是否在休息中
    void DoNone();                                                  // 如果沒有按鈕要執行什麼流程
    void FinishedEdit();                                            // 完成編輯功能
    void OnReturn();
    IEnumerator GetRestListsData();
}
/// <summary>
/// 有道具id 跟 歡金量 的相關訊息 
/// 主要觸發購買時候用
/// </summary>
public interface IResourceID : IResourceItem
{
        int ItemID
        {
            get;
        }
        int OwnAmount
        {
            get;
        }
        int Disparity
        {
            get;
        }
}
/// <summary>
/// 計算可以互相轉換的資源用
/// </summary>
public interface IResourceItem
{
    int Count { get; set; }
    ResourceItemType ResourceType { get; }
    string ResourceName { get; }
    void AddToResource();
    void ShowTip(GameObject parent);
    string UsingTypeName { get; }
    string UsingTypeMsg { get; }
    string UsingDescriptionMsg { get; }
    GameObject AddIconObj(GameObject parent, object[] param = null);
    GameObject AddSmallCardObj(GameObject parent, object[] param = null);
    GameObject AddBigCardObj(GameObject parent, object[] param = null);
}
/// <summary>
/// 敘事
/// </summary>
public interface IStory
{
    IEnumerator PlayStory();
    IEnumerator GoNext();
    void Skip();
}
/// <summary>
/// technology裡使用的，項目資料
/// memo: Tec 跟 enhance ， 技能與技能片： 一對N，：
/// 與玩家的技能等級強化、技能等級強化，強制技能等級強化
/// 與玩家的技能片等級強化、技能片等級強化，強制技能片等級強化  是兩種東西
/// </summary>
public interface ITechology
{
    TechnologyMainStruct TecMainStruct { get; set; }
    /// <summary>
    /// 屬於哪一頁校能，特殊頁面的按鈕流程與運算不同
    /// </summary>
    TecPanelType PanelType { get; }



    /// <summary>
    /// 圖標旁邊的說明文字 （技能強化...等）
    /// </summary>
    string Title { get; }
    /// <summary>
    /// 左側武將的名字
    /// </summary>
    string ArmyName { get; }
    /// <summary>
    /// 所有上鎖提示訊息
    /// </summary>
    string[] StrLockTip { get; }
    /// <summary>
    /// 技能與當前等級能力加成數值
    /// </summary>
    string[] StrSkill { get; }
    /// <summary>
    /// 距離下次加成的差距
    /// </summary>
    string StrDistance { get; }
    /// <summary>
    /// 屬性的顯示
    /// </summary>
    string[] StrAttribute { get; }
    /// <summary>
    /// 左側箭頭的顯示
    /// </summary>
    bool[] ShowArrow { get; }
    /// <summary>
    /// 底部的標題
    /// </summary>
    string ResourceTitle { get; }
    /// <summary>
    /// 底部的按鈕名稱
    /// </summary>
    string BtnName { get; }
    /// <summary>
    /// 按鈕運作模式，預設是點擊升級，但一鍵技升級時，會變成點擊取消。
    /// ture是點擊更換，false是點擊取消
    /// </summary>
    bool BtnMode { get; }
    /// <summary>
    /// 做按鈕檢查用，如果跟玩家等級沒有法符那就不行
    /// </summary>
    string PlayerLevelNeed { get; }
    /// <summary>
    /// 技能升級需要的道具，升級檢查用,回傳陣列時，只呈現數量不足的部分。
    /// </summary>
    IResourceItem[] NeedResourceItems { get; }

    IEnumerator OnEnter();
}
/// <summary>
/// Timer物件的抽象
/// </summary>
public interface ITimer
{
    /// <summary>
    /// 從 start 到目前為止的秒數
    /// </summary>
    float totalSeconds { get; set; }
    /// <summary>
    /// 是否暫停 Timer。用 set 來切換狀態。始啟動之後，這個值是不能再被改變的。
    /// </summary>
    bool pause { get; set; }
    /// <summary>
    /// 是否已啟動
    /// </summary>
    bool isStarted { get; }
    /// <summary>
    /// 是否已被停止。已經被 Remove() 掉的 Timer，真的無法在被重新開啟。
    /// </summary>
    bool isStopped { get; }

    #region Events
    /// <summary>
    /// Each registration returns the timer, so several events and Start can be chained in one
    /// expression.
    /// </summary>
    ITimer On1Second(System.Action<float> callback);
    ITimer OnInterval(float sec, System.Action<float> callback);
    ITimer OnCompleted(System.Action<float> callback);
    
    ITimer OnCircle1Second(System.Action<float> callback);
    ITimer OnCircleInterval(float sec, System.Action<float> callback);
    ITimer OnCircleCompleted(System.Action<float> callback);
    #endregion

    ITimer Start(float delaySec = 0f);

    /// <summary>
    /// 直接移除 Timer。不再收到任何的 callback。
    /// </summary>
    void Remove();

    /// <summary>
    /// 撤銷單次註冊的 Event。
    /// </summary>
    /// <param name="callback"></param>
    void RemoveEvent(System.Action<float> callback);
    /// <summary>
    /// 撤銷注冊的 Event
    /// </summary>
    void RemoveAllEvent();
}
/// <summary>
/// 計數器
/// </summary>
public interface ITimerCircle : ITimer
{
    /// <summary>
    /// This returns ITimer, not ITimerCircle, so a chain that continues after Circle needs a cast
    /// before it can call Circle again.
    /// </summary>
    ITimer Circle(float sec);
}
/// <summary>
/// 音樂音效設定
/// </summary>
public interface IVolumeBar
{
    /// <summary>
    /// 哪種聲音
    /// </summary>
    Engine.AudioV2.AudioKind Kind { get; }
    /// <summary>
    /// 開關狀態，會存檔，
    /// 輪播BGM時，有判斷會 Fade-In ，Fade-Out ，上一次存檔的資訊，登入時載入到遊戲中
    /// </summary>
    bool IsOn { get; set; }
    /// <summary>
    /// 哪種聲音(BGM，SFX_UI，SFX_Battle 外加 BGM_Slides輪播BGM)，下有的 VolumeBar
    /// </summary>
    int TabBtnIndex { get; set; }
    /// <summary>
    /// 切換Tab按鈕時，收到這個事件。
    /// </summary>
    /// <param name="index"></param>
    void ResponseTabClick(int index);
    void SaveStatusAndVolumeIndex();
    void SaveStatusOnly();
 }

public enum InAppPurchaseType
{
    GOLD = 1,
    PACKAGE,
}
public enum JigsawDataType
{
    NONE = 0,           //無
    FH_INN_UPDATE,      //旅館達成商品
    FH_RECRUIT_UPDATE,  //兵站招募
    FH_BUFF,            //buff換算
    FH_RESOURCE,        //資源
    FH_BUY_BUFF,        //風鈴閣商品
}
/// <summary>
/// Difficulty rises with the value, from NORMAL 1 to EXTREME 3, with NONE = 0 below all of them.
/// </summary>
public enum JigsawDegree
{
    NONE = 0,
    NORMAL = 1,
    HARD = 2,
    EXTREME = 3,
}
public enum JigsawType
{
    NONE = 0,
    MAIN = 1,
    SUB = 2,
}
public enum KeyChainType
{
    ACCOUNT,
    PASSWORD,
    UUID,
    ADID,
    DEVICE_ID,
}
/// <summary>
/// This is a struct with public fields, so every assignment copies it. Changing a copy taken from a
/// list or a property leaves the stored value unchanged.
/// </summary>
public struct LadderStruct
{
    public int Ladder;
    public int Donate;
    public int NextDonate;
    public int NeedDonate;
    public bool Max;
}
public enum LandAdminStatusType
{
    NONE = 0,//行政大樓1？有，但不能用
    AVAILIBLE = 1,//可以使用
    LEVEL_MAX = 2,//狀態最大值
    NOT_ENOUGH = 3,//狀態不足
}
/// <summary>
/// 限時活動事件
/// </summary>
public enum LimitedActivityEvenType
{
    Update_Flag = 1,        // 更新
    Update_Sec,             // 秒數更新
}
/// <summary>
/// 登入的平台
/// </summary>
public enum LoginPlatform
{
    Guest,
    Facebook,
    Google,
    Apple,
    UUID,           // app uuid
    MIX,     // mix pass nsno
}
public enum LoginReqType
{
    /// <summary>
    /// These values count by position from Start = 0 to Error = 8, so inserting a step in the
    /// middle renumbers every step after it.
    /// </summary>
    Start = 0,          //開始
    CheckClientAccount, //檢查帳號
    Clause,             //觀看同意條款
    GetMixID,           //取得NASNO後Login
    SendAPRequest_MIX,  //取得NASNO做MIX Login
    InputInheritCode,   //輸入繼承碼
    BindInherit,        //繼承綁定
    Login,              //登入
    Error,              //登入錯誤
}
/// <summary>
/// 登入獎勵事件
/// </summary>
public enum LoginRewardEvenType
{
    Update_Flag = 1,        // 更新
}
/// <summary>
/// 紅點推動更新列表類型
/// </summary>
public enum LongPollingType
{
    NONE = 0,                   // 無
    CROSS_USER,                 // 修羅戰 - 用戶完
    CROSS_REPORT,               // 修羅戰 - 用戶戰報
    ROB_USER,                   // 遠征 - 用戶 
    RANK_BATTLE_REPORT,         // 双刃天命 - 戰報
    CROSS_REAL_TIME_USER,       // 修羅戰（亂鬥） - 用戶完
    CROSS_REAL_TIME_REPORT,     // 修羅戰（亂鬥） - 用戶戰報
}
/// <summary>
/// 郵件類型
/// </summary>
public enum MailType
{
    LOGIN_REPORT = 0,   // 登入戰報
    SHARE_FRIENDS,      // 好友分享
}
/// <summary>
/// 已經刪掉的活動 
/// </summary>
public enum MallEventType
{
    TIME_COUNTDOWN_UPDATE = 0,  // 活動倒數更新
    TIME_OUT, // 活動倒數結束
}
public enum MapType
{
    NORMAL = 1,
    ACTIVITY,
    MIST, //拼圖的意思
}
/// <summary>
/// 遊戲中的是否拿道具、購買的控制項
/// </summary>
public enum MessageConfirmType
{
    BUY, // 購買
    USE, // 使用
}
public enum MessageEventType
{
    ENTER = 0,
    CANCEL,
    /// <summary>
    /// SELECT_n has the value n + 1, for example SELECT_3 is 4, because ENTER and CANCEL take 0 and
    /// 1.
    /// </summary>
    SELECT_1,
    SELECT_2,
    SELECT_3,
}
/// <summary>
/// 資料需求類型
/// </summary>
public enum MvpDataType
{
    /// <summary>
    /// These names match BattleType members but the numbers differ. PVP_CROSS is 4 here and 1 in
    /// BattleType, and PVP_CROSS_REAL_TIME is 6 here and 8 there, so convert between the two by
    /// name, not by casting the number.
    /// </summary>
    NONE = -1,          //無
    PVP_RANK_BATTLE = 1,    //爭？雙刃
    PVE_ALLIANCE,       //官府
    PVE_ALLIANCE_BATTLE,//兵站
    PVP_CROSS,          //兵站加強
    PVE_UNLIMITED_TOWER,//演武場
    PVP_CROSS_REAL_TIME //聯盟加強
}
/// <summary>
/// 網路狀態，每次戳NetMsg都會改變。好處會有，客戶端反應，ex,loading圖示之類的
/// </summary>
public enum NetStatus
    {
        /// <summary>
        /// READY is 0, which makes it the default state.
        /// </summary>
        READY,//等待狀態
        BUSY,//繁忙中
    }
/// <summary>
/// 官府buff
/// </summary>
public enum OfficeBuffType
{
    OPERATION = 1,//無時間限制
    TIME = 2,//有時間限制
}
/// <summary>
/// 官府項目類型
/// </summary>
public enum OfficePointItemType
{
    POLICE = 1,    // 征稅官
    SKILL = 2,     // 向導
    ARMY = 3,      // 傭兵
    BUSINESS = 4,  // 商人
    FARM = 5,      // 農事
    BLACK_MARKET = 6, // 黑市
}

public enum PASS_TYPE
{
    NORMAL = 1,
    FAST_PASS = 2,
}
/// <summary>
/// 玩家能力
/// </summary>
public enum PlayerAbility
{
    /// <summary>
    /// 生命 
    /// </summary>
    Hp = 1,
    /// <summary>
    /// 攻撃力
    /// </summary>
    Atk = 2,
    /// <summary>
    /// 防御力
    /// </summary>
    Def = 3,
    /// <summary>
    /// 消除限？
    /// </summary>
    ChGrid = 4,
    /// <summary>
    /// 燃料
    /// </summary>
    MaxGas = 5
}
/// <summary>
/// 玩家能力比率
/// </summary>
public enum PlayerAbilityRate
{
    /// <summary>
    /// 生命
    /// </summary>
    Hp = 1,
    /// <summary>
    /// 攻撃力
    /// </summary>
    Atk = 2,
    /// <summary>
    /// 防御力
    /// </summary>
    Def = 3,
    /// <summary>
    /// 燃料
    /// </summary>
    MaxGas = 5,
    /// <summary>
    /// 回復力
    /// </summary>
    Restore = 13,
    /// <summary>
    /// 必殺機率
    /// </summary>
    CritRate = 20,
    /// <summary>
    /// 必殺傷害率
    /// </summary>
    CritHurtRate = 21,
    /// <summary>
    /// 攻擊加成
    /// </summary>
    AddFinalPower = 22,
    /// <summary>
    /// 鎧甲
    /// </summary>
    SubFinalHurt = 23,
    /// <summary>
    /// 消除燃料(系統公式沒有使用)
    /// </summary>
    Gas = 24,
    /// <summary>
    /// 迴避機率
    /// </summary>
    DodgeRate=35,
    /// <summary>
    /// 命中機率
    /// </summary>
    HitRate = 37,
    /// <summary>
    /// 藍色技能增強
    /// </summary>
    BlueRate = 41,
    /// <summary>
    /// 紅色技能增強
    /// </summary>
    RedRate = 42,
    /// <summary>
    /// 緑色技能增強
    /// </summary>
    GreenRate = 43,
    /// <summary>
    /// 黄色技能增強
    /// </summary>
    YellowRate = 44,
}
/// <summary>
/// FootholdActivityType is built from these values, so renumbering them also changes its soul and
/// body values.
/// </summary>
public enum PlayerAttribute
{
    Nil = 0,
    Blue = 1,//藍色
    Red = 2,//紅色
    Green = 3,//緑色
    Yellow = 4,//黄色
}
/// <summary>
/// 玩家大卡資訊事件
/// </summary>
public enum PlayerBigCardEventType
{
    Update_Lock = 1,        // 更新鎖狀態
}
public enum PlayerCamp
{
    ReadyRemove=1,//準備要出場了
}
/// <summary>
/// 需要剖析的資料有哪些
/// </summary>
public enum PlayerDataType
{
    CONFIG = 0,     //設定檔
    LEVEL,          //等級
    BORN,           //資料
    HP,             //生命
    DEF,            //防衛
    ATK,            //攻擊
    BREAK,          //突破
    AWAKE,          //覺醒
    EVO,            //進化
    TEC,            //技術
    LOCK,           //鎖定
    RUNES,          //符文
}
public enum PlayerDollAction
{
    Stop=0,
    Wait,
    Attack,
    Hit,
}
/// <summary>
/// 玩家進化類型、玩家突破類型
/// </summary>
public enum PlayerEvoType
{
    Default=0,
    /// <summary>
    /// 不能吃別人
    /// </summary>
    NotFoodForOthers=1,//全部類型，使用上都相似
    /// <summary>
    /// 同屬性吃
    /// </summary>
    SameAttributeWithBreak=2,//有的突破會寫死在檔裡面。
    /// <summary>
    /// 同職業吃
    /// </summary>
    SameSepWithBreak=3,//有的突破會寫死在檔裡面。
}
public enum PlayerImageSize
{
    Small,
    Big,
}
/// <summary>
/// 用戶資訊類型
/// </summary>
public enum PlayerInfoType
{
    TotalAbility = 0,       // 總戰力
    Alliance = 1,           // 聯盟
    Ranking = 2,            // 勝敗
    Level = 3,              // 等級
    CrossHigherScore = 4,   // 修羅最高積分
    RankBattleHighestScore = 5, // 双刃天命最高積分
    PuzzleProcess = 6       // 拼圖進度
}
/// <summary>
/// 玩家資料類型
/// </summary>
public enum PlayerKind
{
    /// <summary>
    /// The values skip 2, 3 and 7. Nil takes -1, which leaves USER at 0, so default(PlayerKind) is
    /// USER.
    /// </summary>
    Nil=-1,
    /// <summary>
    /// 本人
    /// </summary>
    USER = 0,
    /// <summary>
    /// 英雄
    /// </summary>
    HERO=1,
    /// <summary>
    /// 兵團
    /// </summary>
    ARMY=4,
    /// <summary>
    /// 武具
    /// </summary>
    WEAPON=5,
    /// <summary>
    /// 量產品/殖民地建築物
    /// </summary>
    BUILDING = 6,
    /// <summary>
    /// 神獸
    /// </summary>
    GODBEAST = 8,
    /// <summary>
    /// 神獸(没突破的)
    /// </summary>
    GODBEAST_NOBREAK = 9,
    /// <summary>
    /// 只能买卖
    /// </summary>
    SELL_ONLY = 10,
    
}
/// <summary>
/// 玩家種族類型
/// </summary>
public enum PlayerRacial
{
    /// <summary>
    /// The values come in pairs that share the hundreds digit, from 101/102 up to 401/402, and Nil
    /// = 0 is the default.
    /// </summary>
    Nil = 0,

    /// <summary>
    /// 人類
    /// </summary>
    Racial1 = 101,

    /// <summary>
    /// 繼承人類
    /// </summary>
    Racial2 = 102,

    /// <summary>
    /// 不死人類
    /// </summary>
    Racial3 = 201,

    /// <summary>
    /// 不死繼承人類
    /// </summary>
    Racial4 = 202,

    /// <summary>
    /// 獸人
    /// </summary>
    Racial5 = 301,

    /// <summary>
    /// 繼承獸人
    /// </summary>
    Racial6 = 302,

    /// <summary>
    /// 軍械
    /// </summary>
    Racial7 = 401,

    /// <summary>
    /// 繼承軍械
    /// </summary>
    Racial8 = 402,
}
/// <summary>
/// 玩家職業類型
/// </summary>
public enum PlayerSep
{
    /// <summary>
    /// Fighter to Pastor run 1 to 5, in the same order as AudioID Attack_Fighter to Attack_Pastor,
    /// so each attack cue is 3017 plus this value. For example, Master 4 gives 3021.
    /// </summary>
    Nil = 0,
    /// <summary>
    /// 戰士
    /// </summary>
    Fighter = 1,
    /// <summary>
    /// 護衛
    /// </summary>
    Guard = 2,
    /// <summary>
    /// 弓手
    /// </summary>
    Archer = 3,
    /// <summary>
    /// 魔術師
    /// </summary>
    Master = 4,
    /// <summary>
    /// 神職者
    /// </summary>
    Pastor = 5,
}
/// <summary>
/// 大英雄出現機率
/// </summary>
public enum ProbabilityType
{
    NONE = -1,
    /// <summary>
    /// The list runs from highest to lowest chance, but the values rise with the chance: VERY_LOW
    /// is 1 and VERY_HIGH is 6. A larger number means a higher chance, and NONE = -1 sorts below
    /// all of them.
    /// </summary>
    VERY_HIGH = 6,     //超高機率
    HIGH = 5,          //高高機率
    NORMAL = 4,        //中機率
    LITTLE_LOW = 3,    //小低機率
    LOW = 2,           //低低機率
    VERY_LOW = 1,      //超低機率
}
/// <summary>
/// 修行系統事件
/// </summary>
public enum PromotionEventType
{
    TIMES_UP = 0,   // 次數更新
    TIME_COUNTDOWN_UPDATE,  // 計時更新
}
