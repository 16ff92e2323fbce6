/*
 * Floor effect kinds: Nil is zero, value 1 is skipped, and AddBuffer is 2.
 */
namespace Battle.Data
{
	public enum FloorType
	{
		Nil,
		AddBuffer = 2,
		Restore,
		ChangeAttribute,
		Hurt,
		Erode
	}
}
