using Battle.Data;

namespace Battle
{
	/// <summary>
	/// The state to go to, with what its UpdateData and UpdateView are handed.
	/// </summary>
	public class BDNextStateParam
	{
		public BDNextStateParam(BattleStateType stateType, object dataParam, object viewParam)
		{
			this.StateType = stateType;
			this.DataParam = dataParam;
			this.ViewParam = viewParam;
		}

		public BattleStateType StateType { get; private set; }
		public object DataParam { get; private set; }
		public object ViewParam { get; private set; }
	}
}
