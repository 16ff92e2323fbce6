namespace Assets.Alliance.Scripts
{
	/// <summary>
	/// One alliance row of a list or ranking: {"id", "name", "ability", "point", "member", "max"}.
	/// </summary>
	public class AllianceRowInfoData
	{
		public int		Id;
		public string	Name;
		public long		Ability;
		public int		Point;
		public int		Member;
		public int		MaxMember;

		public AllianceRowInfoData(Json json)
		{
			Id			= (int)json["id"];
			Name		= (string)json["name"];
			Ability		= (long)json["ability"];
			Point		= (int)json["point"];
			Member		= (int)json["member"];
			MaxMember	= (int)json["max"];
		}
	}
}
