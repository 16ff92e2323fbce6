/*
 * Tower event kinds numbered 1 to 4, so zero matches none.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum UnlimitedTowerEventType
	{
		CHANGE_TOWER_UI = 1,
		TIME_COUNT,
		UPDATE_RELEASE,
		UPDATE_ATTRIBUTE
	}
}
