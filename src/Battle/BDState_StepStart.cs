/*
 * Advances the battle to its next step and creates that step's monster data. It then chooses the
 * next state: EnemyOpenAction if any monster has an open action, otherwise RoundStart. UpdateView
 * later presents the step.
 */
using System.Collections;
using System.Collections.Generic;

namespace Battle
{
	public class BDState_StepStart : BDBaseState
	{
		private int _nowStep;
		private Json _inGameMonster;
		protected BDNextStateParam _nextStateParam;
	
		public BDState_StepStart()
		{
		}

		public override BDNextStateParam NextStateParam()
		{
			return _nextStateParam;
		}

		public override void UpdateData(BDNextStateParam param = null)
		{
			// The step number advanced here is reused by CreateMonster and by UpdateView.
			_nowStep = BData.Steps.GoNextStep();
			_inGameMonster = BData.Monster.CreateMonster(_nowStep);
			
			if (BData.Monster.IsHaveOpenActionMonster())
			{
				_nextStateParam = new BDNextStateParam(Data.BattleStateType.EnemyOpenAction, null, null);
			}
			else
			{
				_nextStateParam = new BDNextStateParam(Data.BattleStateType.RoundStart, null, null);
			}

			IsUpdate = true;
		}

		public override string Name => "[進程開始]";
		
		public override IEnumerator UpdateView()
		{
			BController.BattleInfoManager.SetStep(_nowStep);

			// The step message is shown first, then the monster is created, through a serial
			// coroutine.
			yield return CoroutineV2.Serial(
				BController.BattleMsgManager.ShowStepMsg(_nowStep),
				BController.CreateMonster(_inGameMonster)
			).Start(null);
		}
	}
}
