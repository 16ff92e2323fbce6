using Newtonsoft.Json;

namespace Assets.Alliance.Scripts
{
	/// <summary>
	/// An alliance search: name, least total ability and joinable only. The page is not part of
	/// the search, so it is left out of comparisons and copies (a copy starts on page 1).
	/// </summary>
	public class AllianceSerchData
	{
		[JsonIgnore]
		public int		PageIndex		{ get; set; }
		public string	SearchName		{ get; set; }
		public int		Limit			{ get; set; }
		public bool		IsFullMember	{ get; set; }

		public AllianceSerchData()
		{
			PageIndex		= 1;
		}
	}
}
