/*
 * Random source for battle: probability checks, integers with bounds defaulting to 0 and 1000, and
 * picks from lists.
 */
using System.Collections.Generic;

namespace Battle.Data
{
	public interface IBRandom
	{
		int GetProb();

		int GetInt(int min = 0, int max = 1000);

		bool IsProbability(int number);

		T GetOne<T>(List<T> items);

		List<T> GetMultiNoRepeat<T>(int num, List<T> items);

		List<T> GetMulti<T>(int num, List<T> items);
	}
}
