namespace Battle.Data
{
	/// <summary>
	/// Values are squares: ONE_ONE is 1, TWO_TWO is 4 and THREE_THREE is 9.
	/// </summary>
	public enum ShapeArrayType
	{
		ONE_ONE = 1,
		TWO_TWO = 4,
		THREE_THREE = 9
	}
}
