/*
 * Edit events: NONE is zero, followed by two actions.
 */
namespace Assets.Common.Scripts.Event.EditDataEvent
{
	public enum EditDataType
	{
		NONE,
		CHANGE_PLAYER_UI,
		CLICK_ARMY_ITEM
	}
}
