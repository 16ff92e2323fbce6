/*
 * Tower battle views: Lobby is zero and FloorList is one.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum UnlimitedTowerBattleType
	{
		Lobby,
		FloorList
	}
}
