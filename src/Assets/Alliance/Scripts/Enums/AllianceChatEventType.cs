/*
 * Alliance chat event kinds numbered 1 to 6, so zero matches none.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceChatEventType
	{
		ADD = 1,
		QUIT,
		LAYOFF,
		POSITION,
		REMAIN,
		BOARDCAST
	}
}
