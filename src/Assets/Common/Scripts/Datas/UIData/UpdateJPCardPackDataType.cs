/*
 * Card pack update kinds: NONE is zero and six updates follow.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum UpdateJPCardPackDataType
	{
		NONE,
		UPDATE_RELEASE,
		BANNER_MALL_DATA,
		SORT_CARDBOXES,
		UPDATE_BOX,
		UPDATE_POINT,
		DRAW_CARD_STEP
	}
}
