using Assets.Alliance.Scripts.Enums;

namespace Assets.Alliance.Scripts
{
	/// <summary>
	/// One line of the alliance chat: its cell kind and its data ({"name", "msg"} for messages,
	/// {"msg"} for alliance news, {"attacker", "defender", "win"} for battle reports).
	/// </summary>
	public class AllianceMessageData
	{
		public ChatMessageUIType	UIType;
		public Json					Data;

		public AllianceMessageData(ChatMessageUIType type, Json data)
		{
			UIType		= type;
			Data		= data;
		}
	}
}
