/// <summary>
/// Page moves: GoAssignPage, GoLastPage and GoNextPage, then STOP at three.
/// </summary>
public enum ScrollViewPageState
{
	GoAssignPage,
	GoLastPage,
	GoNextPage,
	STOP
}
