/*
 * Lobby screens; HEADQUARTER is the only value and equals 1.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum LobbyUIType
	{
		HEADQUARTER = 1
	}
}
