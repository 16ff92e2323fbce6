/*
 * Eight directions around Center at zero, with End at nine closing the list.
 */
namespace Battle.Data
{
	public enum DirectionType
	{
		Center,
		Up,
		Down,
		Left,
		Right,
		LeftUp,
		LeftDown,
		RightUp,
		RightDown,
		End
	}
}
