/// <summary>
/// Transition edges: None is zero, followed by Top, Left, Bottom and Right.
/// </summary>
public enum UniWebViewTransitionEdge
{
	None,
	Top,
	Left,
	Bottom,
	Right
}
