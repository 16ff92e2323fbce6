/*
 * Incoming RPC names valued zero to four; a global enum shares this name.
 */
namespace Assets.Common.Scripts.RPC
{
	public enum RPCReceiveProtocol
	{
		login,
		rid,
		ridparam,
		marquee,
		realtime
	}
}
