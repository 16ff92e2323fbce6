namespace Battle.Data
{
	/// <summary>
	/// Each value equals the number in its name: 0, 90, 180 and 270.
	/// </summary>
	public enum ShapeRotationType
	{
		R0,
		R90 = 90,
		R180 = 180,
		R270 = 270
	}
}
