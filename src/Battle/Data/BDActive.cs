using System.Collections.Generic;
using Common.Settings.TablesV3;

namespace Battle.Data
{
	/// <summary>
	/// One active of a skill, bound to the object that owns it.
	/// </summary>
	public class BDActive
	{
		public BDActive(IBDActionObj self, SkillTable.DefSTable.Struct data, bool isOpenAction)
		{
			this.Self = self;
			this.ActiveId = data.ActiveId;
			this.Timing = data.Timing;
			this.IsOpenAction = isOpenAction;
		}

		public IBDActionObj Self { get; private set; }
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
