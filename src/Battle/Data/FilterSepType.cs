/*
 * Class filters: single classes are 1 to 5, pairs are 11 to 20 and N_ forms are 21 to 25.
 */
namespace Battle.Data
{
	public enum FilterSepType
	{
		All,
		Fighter,
		Guard,
		Archer,
		Master,
		Pastor,
		MyAttribute = 9,
		FG = 11,
		FA,
		FM,
		FP,
		GA,
		GM,
		GP,
		AM,
		AP,
		MP,
		N_Fighter,
		N_Guard,
		N_Archer,
		N_Master,
		N_Pastor
	}
}
