/*
 * Shape factor modes; Nil is -1, so All sits at zero.
 */
namespace Battle.Data
{
	public enum GetShapeFactorType
	{
		Nil = -1,
		All,
		Right,
		Left,
		RandomOne
	}
}
