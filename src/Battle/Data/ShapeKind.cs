namespace Battle.Data
{
	/// <summary>
	/// Shape kinds: Normal is zero, followed by Exchange, Secret and Position.
	/// </summary>
	public enum ShapeKind
	{
		Normal,
		Exchange,
		Secret,
		Position
	}
}
