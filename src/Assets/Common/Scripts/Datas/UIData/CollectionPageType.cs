/*
 * Collection screen pages: MENU is the zero default and PLAYER_LIST is one.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum CollectionPageType
	{
		MENU,
		PLAYER_LIST
	}
}
