/*
 * Team edit modes: None is the zero default, followed by Hero, Army and Fight.
 */
namespace Assets.Alliance.Scripts.Enums
{
	public enum AllianceTeamEditType
	{
		None,
		Hero,
		Army,
		Fight
	}
}
