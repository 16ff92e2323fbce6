using Engine.Net;
using Assets.Alliance.Scripts.Enums;

/// <summary>
/// 聯盟排行榜 by ability or point: the result holds "list" (the rows in rank order) and "self"
/// ([rank, row] of the player's own alliance).
/// </summary>
public class RID465Request : NetRequestBase
{
	RankInType	_type;

	public RID465Request(RankInType type)
	{
		_type		= type;
	}

	public override int GetRequestId()
	{
		return 465;
	}

	public override Json GetRequestPacketProtocol()
	{
		return Json.Parse(new { type = (int)_type });
	}
}
