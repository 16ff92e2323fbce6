/*
 * Tower attribute filters: Mix is zero, then Blue, Red, Green and Yello.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum UnlimitedTowerAttributeType
	{
		Mix,
		Blue,
		Red,
		Green,
		Yello
	}
}
