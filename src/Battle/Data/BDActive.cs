/*
 * Turns skill table rows into BDActive objects: GetOpenSkills builds one for each row, in row
 * order, copying the row's ActiveId and Timing and giving every one the same isOpenAction flag.
 */
using System.Collections.Generic;
using Common.Settings.TablesV3;

namespace Battle.Data
{
	/// <summary>
	/// One active of a skill.
	/// </summary>
	public class BDActive
	{
		public BDActive(IBDActionObj self, SkillTable.DefSTable.Struct data, bool isOpenAction)
		{
			this.ActiveId = data.ActiveId;
			this.Timing = data.Timing;
			this.IsOpenAction = isOpenAction;
		}

		public int ActiveId { get; private set; }
		public TimingType Timing { get; private set; }
		public bool IsOpenAction { get; private set; }

		public static List<BDActive> GetOpenSkills(IBDActionObj self, List<SkillTable.DefSTable.Struct> structs, bool isOpenAction)
		{
			var result = new List<BDActive>();
			foreach (var data in structs)
			{
				result.Add(new BDActive(self, data, isOpenAction));
			}
			return result;
		}
	}
}
