using System.Collections;
using Battle.View;
using UnityEngine;
using UnityEngine.UI;

namespace Battle
{
	/// <summary>
	/// The battle's view: the info bar, the battle messages and the monsters above the map.
	/// </summary>
	public class BattleControllerV2 : MonoBehaviour
	{
		public static BattleControllerV2 Instance { get; private set; }

		public BattleInfoManager BattleInfoManager;
		public BattleMsgManager BattleMsgManager;
		public Transform MonsterRoot;
		public GameObject MonsterPrefab;
		public float MonsterEnterTime = 0.3f;

		private void Awake()
		{
			Instance = this;
		}

		/// <summary>
		/// The last step's monster views leave; one view per monster of the Json (from
		/// BDMonsterData.CreateMonster) comes on, one after another.
		/// </summary>
		public IEnumerator CreateMonster(Json monsters)
		{
			for (int i = MonsterRoot.childCount - 1; i >= 0; i--)
			{
				Destroy(MonsterRoot.GetChild(i).gameObject);
			}
			foreach (var pair in monsters)
			{
				var monster = pair.Value;
				var view = Instantiate(MonsterPrefab, MonsterRoot);
				view.name = "Monster" + (int)monster["Index"];
				view.transform.Find("Name").GetComponent<Text>().text = "Monster " + (int)monster["Id"] + ((bool)monster["IsBoss"] ? " (Boss)" : "");
				view.transform.Find("Hp").GetComponent<Text>().text = ((int)monster["Hp"]).ToString();
				yield return new WaitForSeconds(MonsterEnterTime);
			}
		}
	}
}
