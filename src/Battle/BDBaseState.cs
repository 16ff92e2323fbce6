using System.Collections;

namespace Battle
{
	/// <summary>
	/// One state of the battle: UpdateData changes the battle's data and chooses the next state,
	/// UpdateView then plays the change on the battle's view.
	/// </summary>
	public abstract class BDBaseState
	{
		public BattleDataV2 BData
		{
			get { return BattleDataV2.Instance; }
		}

		public BattleControllerV2 BController
		{
			get { return BattleControllerV2.Instance; }
		}

		/// <summary>
		/// Set by UpdateData once the data has changed.
		/// </summary>
		public bool IsUpdate { get; set; }

		public abstract string Name { get; }

		public abstract BDNextStateParam NextStateParam();

		public abstract void UpdateData(BDNextStateParam param = null);

		public abstract IEnumerator UpdateView();
	}
}
