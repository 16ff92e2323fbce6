/*
 * Eight technology states numbered 1 to 8, so MAX is 8.
 */
namespace Assets.Common.Scripts.Datas.UIData
{
	public enum TechnologyStatus
	{
		LOCK = 1,
		CAN_UNLOCK,
		NORMAL,
		EHANCE,
		EHANCE_NOT_YET,
		EVOLUTION,
		EVOLUTION_NOT_YET,
		MAX
	}
}
