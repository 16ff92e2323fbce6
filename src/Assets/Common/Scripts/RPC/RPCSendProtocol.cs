/*
 * Outgoing RPC names, kept apart from the global enum of the same name.
 */
namespace Assets.Common.Scripts.RPC
{
	public enum RPCSendProtocol
	{
		login,
		alliance
	}
}
