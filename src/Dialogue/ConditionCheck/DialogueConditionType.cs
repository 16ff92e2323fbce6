namespace Dialogue.ConditionCheck
{
    /// <summary>
    /// Values are explicit, so reordering lines keeps them; changing a number changes which member
    /// an existing int maps to.
    /// </summary>
    public enum DialogueConditionType
    {
        None = 0,

        // 主頁面
        MainMap_Activity = 1,    //判斷是否有開啟活動
        MainMap_Gretting = 2,
        MainMap_DailyTask = 3,   //判斷DailyTask
        MainMap_MailBox = 4,     //MailBox內容
        MainMap_Robbed = 5,
        MainMap_OpenMap = 6,     //開啟地圖
        MainMap_UnlockOffice = 7,    //解鎖探索   
        MainMap_UnlockTide = 8,      //解鎖潮汐測試
        MainMap_UnlockRob = 9,
        MainMap_UnlockCross = 10,

        // 主城頁面
        Castle_BarActivity = 20,  //酒吧活動判斷
        Castle_Friend = 21,
        Castle_OfficeFull = 22,
        Castle_Resource = 23,     //指定玩家資源狀態
        Castle_LoginReward = 24,  //登入獎勵是否有資料可以領取

        // 隊伍頁面
        Team_ChangeHero = 25,         //是否有修改過英雄
        Team_ChangeArmy = 26,         //是否有修改過援軍
        Team_ChangeDefenseHero = 27,  //是否有修改防守隊
        Team_EnhanceHero = 28,        //是否進行過強化英雄
        Team_GrantHero = 29,          //是否進行過贈與英雄
        Team_Evolution = 30,          //是否進行過進化
        Team_FireMsg = 31,            //開除公告
        Team_Fire = 32,               //開除訊息

        // 遠征
        Cross_Enter = 33,     //進入遠征的判斷
        Cross_Win = 34,       //跨服贏了
        Cross_Lose = 35,      //跨服輸了
        Cross_KeyFull = 36,   //鑰匙額滿

        //搶奪
        Rob_Enter = 37,           //進入搶奪的判斷
        Rob_PointFull = 38,       //搶奪點數滿
        Rob_KillBack = 39,        //搶奪反擊

        //搜尋
        RobSearch_Found = 40,     //找到搶奪對象
        RobSearch_Stronger = 41,  //搶奪對象比玩家強
        RobSearch_Weaker = 42,    //搶奪對象比玩家弱

        // 酒吧
        Bar_Enter = 43,       //進入酒吧
        Bar_Activity = 44,    //酒吧活動是否要開啟

        // 商店
        Market_Enter = 45,        //進入商店

        // 召募
        Market_Activity = 46,     //商店活動是否可以進入
        DrawCard_Single_4Star = 47,   //召募召到四星卡
        DrawCard_Ten_4Star = 48,      //召募召到十抽四星卡
        DrawCard_Single_5Star = 49,   //召募召到五星卡
        DrawCard_Ten_5Star = 50,      //召募召到十抽五星卡

        // 拼圖
        Jigsaw_EnterWater = 51,   //進入水拼圖
        Jigsaw_EnterFire = 52,    //進入火拼圖
        Jigsaw_EnterWood = 53,    //進入木拼圖
        Jigsaw_EnterEarth = 54,   //進入土拼圖
        Jigsaw_EnterTide = 55,    //進入潮汐拼圖
        Jigsaw_EnterMist = 56,    //進入迷霧拼圖

        // 迷霧
        Mist_UnlockMsg = 57,      //解鎖迷霧訊息

        // 開啟戰鬥
        Battle_EnterStep = 59,
    }
}
