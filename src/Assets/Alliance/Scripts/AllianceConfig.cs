using System.Collections.Generic;
using Assets.Alliance.Scripts.Enums;

namespace Assets.Alliance.Scripts
{
	public static class AllianceConfig
	{
		/// <summary>
		/// Rows in one page of an alliance list; a shorter page is the last one.
		/// </summary>
		public const int SINGLE_LIST_NUMS = 20;

		public static AllianceUIData ThisUIData = new AllianceUIData();
	}

	/// <summary>
	/// What the alliance screens remember between openings.
	/// </summary>
	public class AllianceUIData
	{
		public InUIType				InAllianceType	= InUIType.LOBBY;
		public AllianceRankData		RankData		= new AllianceRankData();
		public AllianceChatData		ChatData		= new AllianceChatData();
	}

	/// <summary>
	/// The rankings by ability and by point; a flag stays true until its list has come from the
	/// server.
	/// </summary>
	public class AllianceRankData
	{
		public List<AllianceRowInfoData>	AbilityLists	= new List<AllianceRowInfoData>();
		public List<AllianceRowInfoData>	PointLists		= new List<AllianceRowInfoData>();
		public AllianceRowInfoData			AbilitySelf;
		public AllianceRowInfoData			PointSelf;
		public int							AbilityRank;
		public int							PointRank;
		public bool							AbilityFlag		= true;
		public bool							PointFlag		= true;
	}

	public class AllianceChatData
	{
		public List<AllianceMessageData>	MessageLists	= new List<AllianceMessageData>();
	}
}
