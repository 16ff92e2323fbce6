/*
 * HP reading modes: Max is 1, Now is 2 and Lose is 3.
 */
namespace Battle.Data
{
	public enum GetHpType
	{
		Max = 1,
		Now,
		Lose
	}
}
