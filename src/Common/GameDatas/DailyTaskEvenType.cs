/*
 * Daily task event kinds. The only member, Update_Flag, is numbered 1.
 */
namespace Common.GameDatas
{
	public enum DailyTaskEvenType
	{
		Update_Flag = 1
	}
}
