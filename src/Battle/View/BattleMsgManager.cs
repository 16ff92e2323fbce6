using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Battle.View
{
	/// <summary>
	/// The battle's messages shown across the screen for a while.
	/// </summary>
	public class BattleMsgManager : MonoBehaviour
	{
		public GameObject WaveMsg;
		public Text WaveTxt;
		public float ShowTime = 1.5f;

		public IEnumerator ShowStepMsg(int step)
		{
			WaveTxt.text = "Wave " + step;
			WaveMsg.SetActive(true);
			yield return new WaitForSeconds(ShowTime);
			WaveMsg.SetActive(false);
		}
	}
}
