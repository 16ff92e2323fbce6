/*
 * Chat entry sources: USER is zero and ALLIANCE is one.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum ChatDataType
	{
		USER,
		ALLIANCE
	}
}
