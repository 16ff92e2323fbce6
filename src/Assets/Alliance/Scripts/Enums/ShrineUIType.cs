/*
 * Shrine screen modes numbered 1 to 3, with MAIN first.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum ShrineUIType
	{
		MAIN = 1,
		DONATE,
		EXCHANGE
	}
}
