/*
 * Tower screens: Main is set explicitly to zero and Rank is one.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum UnlimitedTowerType
	{
		Main = 0,
		Rank
	}
}
