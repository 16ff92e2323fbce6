/*
 * Exposes each settings table loaded through the inherited TableManager as a typed static
 * property, fetching it by a string key on first use and keeping it in a private static field.
 * Every property follows one pattern: if its field is null it calls GetTable with a key, casts the
 * result to the table's class, stores it and returns it. Later reads return the stored object
 * without calling GetTable again. Reset drops these cached references by nulling every field
 * through reflection and then resetting the base manager, so the next property read fetches the
 * table again. The fields are static and shared process-wide, so a Reset affects every caller that
 * reads these properties afterwards.
 */
using Common.Settings.TablesV3;
using Engine.TableV3;
using System.Reflection;

namespace Common.Settings
{
    /// <summary>
    /// Adds no instance members; all access goes through static properties, with GetTable and the
    /// base Reset supplied by TableManager.
    /// </summary>
    public class PBSettingsV3 : TableManager
    {
        /// <summary>
        /// Cache for DailyTask, null until the first read and again after Reset; each private
        /// static field from here to _friendInvited backs exactly one property below, 63 in all.
        /// </summary>
        private static DailyTaskTable _dailyTask;
        private static CrossTable _cross;
        private static TimelineTable _timeline;
        private static TutorialTable _tutorial;
        private static FilterZhTwTable _filterZhTw;
        private static GuideTaskTable _guideTask;
        private static BannerTable _banner;
        private static ArmyChipTable _armyChip;
        private static AchievementTable _achievement;
        private static BattleActionTable _battleAction;
        private static FootholdOperationTable _footholdOperation;
        private static FootholdGeneralTable _footholdGeneral;
        private static FootholdBattleTable _footholdBattle;
        private static MapTable _map;
        private static ActSeaTable _actSea;
        private static ConsumablesTable _consumables;
        private static LightstoneTable _lightstone;
        private static SoulTable _soul;
        private static BooksTable _books;
        private static AttributeEnhanceTable _attributeEnhance;
        private static AttributeItemUpTable _attributeItemUp;
        private static BagResourceTable _bagResource;
        private static OfficePointTable _officePoint;
        private static StoreTable _store;
        private static PackageFormTable _packageForm;
        private static ProbabilityFormTable _probabilityForm;
        private static StringTable _string;
        private static FixedTable _fixed;
        private static ShapeTable _shape;
        private static LoginRewardTable _loginReward;
        private static BasicTable _basic;
        private static CommonChipTable _commonChip;
        private static FoodTable _food;
        private static ItemUpTable _itemUp;
        private static CardFormTable _cardForm;
        private static MallTable _mall;
        private static TechnologyTable _technology;
        private static LevelTable _level;
        private static ServerListTable _serverList;
        private static StarTable _star;
        private static BattleValueTable _battleValue;
        private static OfficeMallTable _officeMall;
        private static BattleTable _battle;
        private static SkillTable _skill;
        private static CardTable _card;
        private static DialogueTable _dialogue;
        private static GuideBookTable _guideBook;
        private static LeagueTable _league;
        private static SoundTable _sound;
        private static FootholdBuffTable _footholdBuff;
        private static BuildingMaterialsTable _buildingMaterials;
        private static FootholdResourceTable _footholdResource;
        private static IAPTable _iAP;
        private static TokenTable _token;
        private static RunesTable _runes;
        private static LeagueInstanceTable _leagueInstance;
        private static ActFootholdTable _actFoothold;
        private static UnlimitedTowerTable _unlimitedTower;
        private static AllianceBattleTable _allianceBattle;
        private static Battle2Table _battle2;
        private static PlotReviewTable _plotReview;
        private static RankBattleTable _rankBattle;
        /// <summary>
        /// Last cached field; a new table needs a field declared here as private static so that the
        /// reflection scan in Reset finds and clears it, plus a matching property below.
        /// </summary>
        private static FriendInvitedTable _friendInvited;
        /// <summary>
        /// Clears the cached tables of this class and then the state of TableManager, so no
        /// property keeps returning a table object fetched before the reset; reading a property
        /// after this call goes back to GetTable.
        /// </summary>
        public static void Reset()
        {
            // With Static and NonPublic, and without FlattenHierarchy, GetFields returns only the
            // static non-public fields declared on PBSettingsV3 itself, which here are the 63
            // cache fields; TableManager's own state is left to its Reset call below.
            var fields = typeof(PBSettingsV3).GetFields(BindingFlags.Static | BindingFlags.NonPublic);
            for (int i = 0; i < fields.Length; i++)
            {
                // The null target is required for static fields, and the null value puts each
                // property back into its not-yet-loaded state; any private static field added to
                // this class later, cache or not, is nulled here too.
                fields[i].SetValue(null, null);
            }
            // Calls the base class's static Reset explicitly, because PBSettingsV3.Reset has the
            // same signature and hides it, so a caller of this method would otherwise never reach
            // the base reset.
            TableManager.Reset();
        }
        /// <summary>
        /// Example of the shared pattern: the first read finds _dailyTask null, calls
        /// GetTable("#daily_task"), casts and stores the result, and the second read returns that
        /// stored object. If GetTable returns null, null is stored and returned, so the next read
        /// calls GetTable again; an object of another class makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static DailyTaskTable DailyTask { get { return _dailyTask ?? (_dailyTask = (DailyTaskTable)GetTable("#daily_task"));}}
        public static CrossTable Cross { get { return _cross ?? (_cross = (CrossTable)GetTable("#cross"));}}
        public static TimelineTable Timeline { get { return _timeline ?? (_timeline = (TimelineTable)GetTable("#timeline"));}}
        public static TutorialTable Tutorial { get { return _tutorial ?? (_tutorial = (TutorialTable)GetTable("#tutorial"));}}
        /// <summary>
        /// Keys are '#' followed by the property name in lower case with an underscore before each
        /// inner capital, so FilterZhTw maps to "#filter_zh_tw".
        /// </summary>
        public static FilterZhTwTable FilterZhTw { get { return _filterZhTw ?? (_filterZhTw = (FilterZhTwTable)GetTable("#filter_zh_tw"));}}
        public static GuideTaskTable GuideTask { get { return _guideTask ?? (_guideTask = (GuideTaskTable)GetTable("#guide_task"));}}
        public static BannerTable Banner { get { return _banner ?? (_banner = (BannerTable)GetTable("#banner"));}}
        public static ArmyChipTable ArmyChip { get { return _armyChip ?? (_armyChip = (ArmyChipTable)GetTable("#army_chip"));}}
        public static AchievementTable Achievement { get { return _achievement ?? (_achievement = (AchievementTable)GetTable("#achievement"));}}
        public static BattleActionTable BattleAction { get { return _battleAction ?? (_battleAction = (BattleActionTable)GetTable("#battle_action"));}}
        public static FootholdOperationTable FootholdOperation { get { return _footholdOperation ?? (_footholdOperation = (FootholdOperationTable)GetTable("#foothold_operation"));}}
        public static FootholdGeneralTable FootholdGeneral { get { return _footholdGeneral ?? (_footholdGeneral = (FootholdGeneralTable)GetTable("#foothold_general"));}}
        public static FootholdBattleTable FootholdBattle { get { return _footholdBattle ?? (_footholdBattle = (FootholdBattleTable)GetTable("#foothold_battle"));}}
        public static MapTable Map { get { return _map ?? (_map = (MapTable)GetTable("#map"));}}
        public static ActSeaTable ActSea { get { return _actSea ?? (_actSea = (ActSeaTable)GetTable("#act_sea"));}}
        public static ConsumablesTable Consumables { get { return _consumables ?? (_consumables = (ConsumablesTable)GetTable("#consumables"));}}
        public static LightstoneTable Lightstone { get { return _lightstone ?? (_lightstone = (LightstoneTable)GetTable("#lightstone"));}}
        public static SoulTable Soul { get { return _soul ?? (_soul = (SoulTable)GetTable("#soul"));}}
        public static BooksTable Books { get { return _books ?? (_books = (BooksTable)GetTable("#books"));}}
        public static AttributeEnhanceTable AttributeEnhance { get { return _attributeEnhance ?? (_attributeEnhance = (AttributeEnhanceTable)GetTable("#attribute_enhance"));}}
        public static AttributeItemUpTable AttributeItemUp { get { return _attributeItemUp ?? (_attributeItemUp = (AttributeItemUpTable)GetTable("#attribute_item_up"));}}
        public static BagResourceTable BagResource { get { return _bagResource ?? (_bagResource = (BagResourceTable)GetTable("#bag_resource"));}}
        public static OfficePointTable OfficePoint { get { return _officePoint ?? (_officePoint = (OfficePointTable)GetTable("#office_point"));}}
        public static StoreTable Store { get { return _store ?? (_store = (StoreTable)GetTable("#store"));}}
        public static PackageFormTable PackageForm { get { return _packageForm ?? (_packageForm = (PackageFormTable)GetTable("#package_form"));}}
        public static ProbabilityFormTable ProbabilityForm { get { return _probabilityForm ?? (_probabilityForm = (ProbabilityFormTable)GetTable("#probability_form"));}}
        /// <summary>
        /// Inside this class the simple name String refers to this property, so the System type has
        /// to be written as string or System.String in this class's code.
        /// </summary>
        public static StringTable String { get { return _string ?? (_string = (StringTable)GetTable("#string"));}}
        public static FixedTable Fixed { get { return _fixed ?? (_fixed = (FixedTable)GetTable("#fixed"));}}
        public static ShapeTable Shape { get { return _shape ?? (_shape = (ShapeTable)GetTable("#shape"));}}
        public static LoginRewardTable LoginReward { get { return _loginReward ?? (_loginReward = (LoginRewardTable)GetTable("#login_reward"));}}
        public static BasicTable Basic { get { return _basic ?? (_basic = (BasicTable)GetTable("#basic"));}}
        public static CommonChipTable CommonChip { get { return _commonChip ?? (_commonChip = (CommonChipTable)GetTable("#common_chip"));}}
        public static FoodTable Food { get { return _food ?? (_food = (FoodTable)GetTable("#food"));}}
        public static ItemUpTable ItemUp { get { return _itemUp ?? (_itemUp = (ItemUpTable)GetTable("#item_up"));}}
        public static CardFormTable CardForm { get { return _cardForm ?? (_cardForm = (CardFormTable)GetTable("#card_form"));}}
        public static MallTable Mall { get { return _mall ?? (_mall = (MallTable)GetTable("#mall"));}}
        public static TechnologyTable Technology { get { return _technology ?? (_technology = (TechnologyTable)GetTable("#technology"));}}
        public static LevelTable Level { get { return _level ?? (_level = (LevelTable)GetTable("#level"));}}
        public static ServerListTable ServerList { get { return _serverList ?? (_serverList = (ServerListTable)GetTable("#server_list"));}}
        public static StarTable Star { get { return _star ?? (_star = (StarTable)GetTable("#star"));}}
        public static BattleValueTable BattleValue { get { return _battleValue ?? (_battleValue = (BattleValueTable)GetTable("#battle_value"));}}
        public static OfficeMallTable OfficeMall { get { return _officeMall ?? (_officeMall = (OfficeMallTable)GetTable("#office_mall"));}}
        public static BattleTable Battle { get { return _battle ?? (_battle = (BattleTable)GetTable("#battle"));}}
        public static SkillTable Skill { get { return _skill ?? (_skill = (SkillTable)GetTable("#skill"));}}
        public static CardTable Card { get { return _card ?? (_card = (CardTable)GetTable("#card"));}}
        public static DialogueTable Dialogue { get { return _dialogue ?? (_dialogue = (DialogueTable)GetTable("#dialogue"));}}
        public static GuideBookTable GuideBook { get { return _guideBook ?? (_guideBook = (GuideBookTable)GetTable("#guide_book"));}}
        public static LeagueTable League { get { return _league ?? (_league = (LeagueTable)GetTable("#league"));}}
        public static SoundTable Sound { get { return _sound ?? (_sound = (SoundTable)GetTable("#sound"));}}
        public static FootholdBuffTable FootholdBuff { get { return _footholdBuff ?? (_footholdBuff = (FootholdBuffTable)GetTable("#foothold_buff"));}}
        public static BuildingMaterialsTable BuildingMaterials { get { return _buildingMaterials ?? (_buildingMaterials = (BuildingMaterialsTable)GetTable("#building_materials"));}}
        public static FootholdResourceTable FootholdResource { get { return _footholdResource ?? (_footholdResource = (FootholdResourceTable)GetTable("#foothold_resource"));}}
        /// <summary>
        /// The capitals of IAP are split one by one under the same naming rule, giving the key
        /// "#i_a_p" rather than "#iap".
        /// </summary>
        public static IAPTable IAP { get { return _iAP ?? (_iAP = (IAPTable)GetTable("#i_a_p"));}}
        public static TokenTable Token { get { return _token ?? (_token = (TokenTable)GetTable("#token"));}}
        public static RunesTable Runes { get { return _runes ?? (_runes = (RunesTable)GetTable("#runes"));}}
        public static LeagueInstanceTable LeagueInstance { get { return _leagueInstance ?? (_leagueInstance = (LeagueInstanceTable)GetTable("#league_instance"));}}
        public static ActFootholdTable ActFoothold { get { return _actFoothold ?? (_actFoothold = (ActFootholdTable)GetTable("#act_foothold"));}}
        public static UnlimitedTowerTable UnlimitedTower { get { return _unlimitedTower ?? (_unlimitedTower = (UnlimitedTowerTable)GetTable("#unlimited_tower"));}}
        public static AllianceBattleTable AllianceBattle { get { return _allianceBattle ?? (_allianceBattle = (AllianceBattleTable)GetTable("#alliance_battle"));}}
        /// <summary>
        /// The digit is kept without an underscore, so Battle2 reads "#battle2", a different key,
        /// field and class from Battle's "#battle".
        /// </summary>
        public static Battle2Table Battle2 { get { return _battle2 ?? (_battle2 = (Battle2Table)GetTable("#battle2"));}}
        public static PlotReviewTable PlotReview { get { return _plotReview ?? (_plotReview = (PlotReviewTable)GetTable("#plot_review"));}}
        public static RankBattleTable RankBattle { get { return _rankBattle ?? (_rankBattle = (RankBattleTable)GetTable("#rank_battle"));}}
        /// <summary>
        /// Last accessor; a new table needs a property here in the same form, with its own backing
        /// field above and a key matching the one GetTable expects.
        /// </summary>
        public static FriendInvitedTable FriendInvited { get { return _friendInvited ?? (_friendInvited = (FriendInvitedTable)GetTable("#friend_invited"));}}
    }
}
