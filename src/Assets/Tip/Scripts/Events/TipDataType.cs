/*
 * Tip data events; UDPATE is the only value and equals zero.
 */
namespace Assets.Tip.Scripts.Events
{
	public enum TipDataType
	{
		UDPATE
	}
}
