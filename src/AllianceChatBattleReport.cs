/*
 * Builds one battle-report cell of the alliance chat. addObject loads the prefab under the given
 * parent and fills the versus line from the data's "attacker" and "defender". It shows one of the
 * win and lose marks from the "win" flag and hands the cell's Height to the caller's layout
 * element.
 */
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;

/// <summary>
/// A battle report: attacker against defender, won or lost.
/// </summary>
public class AllianceChatBattleReport : MonoBehaviour
{
	[Comment("對戰雙方",CommentType.Info)]	public Text			VersusTxt;
	[Comment("勝利",CommentType.Info)]		public GameObject	WinObj;
	[Comment("失敗",CommentType.Info)]		public GameObject	LoseObj;
	public float		Height;

	public static GameObject addObject(GameObject parent, LayoutElement element, AllianceMessageData data)
	{
		var o = parent.ExAddChild( Resources.Load( "Alliance/Prefab/Chat/AllianceChatBattleReport" , typeof( GameObject ) ) as GameObject );
		var ui = o.GetComponent<AllianceChatBattleReport>();
		var win = (bool)data.Data["win"];
		ui.VersusTxt.text			= (string)data.Data["attacker"] + " VS " + (string)data.Data["defender"];
		// Both marks are set from the same flag, so one is shown and the other hidden whatever
		// state the prefab had.
		ui.WinObj.SetActive( win );
		ui.LoseObj.SetActive( !win );
		// Height is a value set on the prefab, and the chat's layout uses it as this row's
		// preferred height.
		element.preferredHeight		= ui.Height;
		return o;
	}
}
