using Engine.Net;
using Assets.Alliance.Scripts;

/// <summary>
/// 聯盟列表: type 1 lists the recommended alliances, 2 searches by the search data; the result is
/// one page of alliance rows.
/// </summary>
public class RID452Request : NetRequestBase
{
	int					_type;
	AllianceSerchData	_data;

	public RID452Request(int type, AllianceSerchData data)
	{
		_type		= type;
		_data		= data;
	}

	public override int GetRequestId()
	{
		return 452;
	}

	public override Json GetRequestPacketProtocol()
	{
		return Json.Parse(new { type = _type, page = _data.PageIndex, name = _data.SearchName, limit = _data.Limit, full = _data.IsFullMember });
	}
}
