namespace Battle.Data
{
	/// <summary>
	/// Selectable classes numbered 1 to 5, matching the single-class values in FilterSepType.
	/// </summary>
	public enum SelectSepType
	{
		Fighter = 1,
		Guard,
		Archer,
		Master,
		Pastor
	}
}
