/// <summary>
/// Five vegetable kinds, from Bulb at zero to Squash at four.
/// </summary>
public enum VegetableType
{
	Bulb,
	Grain,
	Fruit,
	Plant,
	Squash
}
