/// <summary>
/// Resource item kinds. NONE is -1, so zero matches no member. GOLD starts at 1 and values run
/// without gaps up to JIGSAW at 22; 23 is skipped and WEAPON takes 24. After ALLIANCE_BATTLE_RECORD
/// at 53, values resume with RUNES at 60 and end at RUNES_CRYSTALLIZATION at 69. REAL_GOLD is 101
/// and ARMY is 1000.
/// </summary>
public enum ResourceItemType
{
	NONE = -1,
	GOLD = 1,
	MONEY,
	STAMINA,
	STAMINA_EXTRA_TIME,
	CARD,
	CARD_SET,
	MONSTER,
	MONSTER_SET,
	ITEM_UP,
	ITEM_UP_SET,
	EXP,
	CROSS_KEY,
	SEAL_EXTRA_TIME,
	SOUL,
	SOUL_SET,
	FRIEND_STONE,
	OFFICE_POINT,
	BOOK,
	INTERNAL,
	INTERNAL_EXTRA_TIME,
	PACKAGE,
	JIGSAW,
	WEAPON = 24,
	LIGHT_STONE,
	FOOD_SET,
	ATTRIBUTE_FOOD,
	ATTRIBUTE_ITEM_UP,
	FOOD,
	ARMY_CHIP,
	AWAKE,
	BUFF,
	COMMON_CHIP,
	EVENT_KEY,
	HERO_CHIP,
	CARD_SLOT,
	CONSUME,
	OFFICE_SKILL,
	ROB_POINT,
	ROB_POINT_EXTRA_TIME,
	CROSS_SCORE,
	OFFICE_POINT_TIME,
	WISH_STONE,
	BUILDING_MATERIALS,
	BUILDING_MATERIALS_SET,
	ROB_PROTECT,
	TOKEN,
	FRIEND_SLOT,
	CROSS_TOKEN,
	FAST_PASS,
	RUNES_DUST,
	UNLIMITED_TOWER_PALY,
	ALLIANCE_BATTLE_RECORD,
	RUNES = 60,
	RUNES_PACKAGE,
	RUNES_SLOT,
	ALLIANCE_BADGE,
	MEDAL,
	RANK_BATTLE_CHALLENGE_COUNT,
	RANK_BATTLE_CHALLENGE_DURATION,
	RANK_BATTLE_RECORD,
	RUNES_TICKET,
	RUNES_CRYSTALLIZATION,
	REAL_GOLD = 101,
	ARMY = 1000
}
