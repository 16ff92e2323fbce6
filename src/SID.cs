/// <summary>
/// Identifiers, most of them named after controllers. NONE is -1, so test takes zero, and each
/// later member counts up by one with no gaps, ending with DepositEventController at 48;
/// MainController, for example, is 5. Inserting a member in the middle of the list shifts the
/// number of every member after it.
/// </summary>
public enum SID
{
	NONE = -1,
	test,
	Stage1,
	Stage2,
	LoginController,
	MainMenuController,
	MainController,
	MainMenuTop,
	WarController,
	CityController,
	TeamController,
	EditController,
	EnhanceController,
	GrantController,
	FireController,
	EvolutionController,
	PlayerListController,
	DiplomacyMenuController,
	FightMenuController,
	PalaceMenuController,
	CardPackController,
	DevelopController,
	CitadelController,
	BattleController,
	BVController,
	OfficeController,
	MarketController,
	MapController,
	JigsawController,
	TechnologyController,
	BattleReadyController,
	MailController,
	CrossController,
	DiplomacyController,
	CollectionController,
	HeroExchangeController,
	RobController,
	TimelineController,
	Dialogue,
	GuideBookController,
	AllianceController,
	MarketDepositController,
	RunesMainController,
	LandAdminController,
	UnlimitedTowerController,
	TechnologySellController,
	RankBattleController,
	JPCardPackController,
	CrossRealTimeController,
	DepositEventController
}
