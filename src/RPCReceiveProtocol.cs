/// <summary>
/// Global incoming RPC names, separate from the namespaced enum of the same name.
/// </summary>
public enum RPCReceiveProtocol
{
	CHAT,
	SYS_MSG,
	CARD_BROAD
}
