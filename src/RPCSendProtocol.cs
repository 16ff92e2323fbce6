/// <summary>
/// Global outgoing RPC names: LOGIN is zero and CHAT is one.
/// </summary>
public enum RPCSendProtocol
{
	LOGIN,
	CHAT
}
