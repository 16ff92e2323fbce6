/*
 * Update kinds for cross real-time data, with NONE at zero.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum CrossRealTimeDataType
	{
		NONE,
		CROSS_REAL_TIME_MAIN_UPDATE,
		UPDATE_RELEASE,
		UPDATE_STEP,
		UPDATE_REWARD_INFO
	}
}
