using UnityEngine;
using UnityEngine.UI;

namespace Battle.View
{
	/// <summary>
	/// The battle's info bar.
	/// </summary>
	public class BattleInfoManager : MonoBehaviour
	{
		public Text StepTxt;

		public void SetStep(int step)
		{
			StepTxt.text = step + "/" + BattleDataV2.Instance.Steps.BattleRow.StepNum;
		}
	}
}
