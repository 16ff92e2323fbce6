/// <summary>
/// Web view orientations: Portrait is zero and LandScape is one.
/// </summary>
public enum UniWebViewOrientation
{
	Portrait,
	LandScape
}
