using System.Collections.Generic;

namespace Battle.Data
{
	/// <summary>
	/// The battle's random source. The same seed gives the same draws, so a battle repeats.
	/// </summary>
	public class BDRandom : IBRandom
	{
		private System.Random _random;

		public BDRandom(int seed)
		{
			_random = new System.Random(seed);
		}

		/// <summary>
		/// 千分比: 0 to 999.
		/// </summary>
		public int GetProb()
		{
			return GetInt();
		}

		/// <summary>
		/// min included, max excluded.
		/// </summary>
		public int GetInt(int min = 0, int max = 1000)
		{
			return _random.Next(min, max);
		}

		public bool IsProbability(int number)
		{
			return GetProb() < number;
		}

		public T GetOne<T>(IList<T> items)
		{
			return items[GetInt(0, items.Count)];
		}

		T IBRandom.GetOne<T>(List<T> items)
		{
			return GetOne((IList<T>)items);
		}

		public List<T> GetMultiNoRepeat<T>(int num, List<T> items)
		{
			var pool = new List<T>(items);
			var result = new List<T>();
			while (result.Count < num && pool.Count > 0)
			{
				result.Add(pool.ExRemoveAt(GetInt(0, pool.Count)));
			}
			return result;
		}

		public List<T> GetMulti<T>(int num, List<T> items)
		{
			var result = new List<T>();
			for (int i = 0; i < num; i++)
			{
				result.Add(GetOne(items));
			}
			return result;
		}
	}
}
