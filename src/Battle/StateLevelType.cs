namespace Battle
{
	/// <summary>
	/// State levels: Nothing is zero, followed by Good, Combo and Bad.
	/// </summary>
	public enum StateLevelType
	{
		Nothing,
		Good,
		Combo,
		Bad
	}
}
