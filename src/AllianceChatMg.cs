/*
 * Adds one chat cell for a member's message under the parent, with its name and message texts
 * taken from the data's "name" and "msg" entries. The caller's layout element then takes the
 * cell's Height as its preferred height.
 */
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;

/// <summary>
/// A member's message: who said it and what.
/// </summary>
public class AllianceChatMg : MonoBehaviour
{
	[Comment("名稱",CommentType.Info)]	public Text		NameTxt;
	[Comment("訊息",CommentType.Info)]	public Text		MsgTxt;
	public float		Height;

	public static GameObject addObject(GameObject parent, LayoutElement element, AllianceMessageData data)
	{
		var o = parent.ExAddChild( Resources.Load( "Alliance/Prefab/Chat/AllianceChatMg" , typeof( GameObject ) ) as GameObject );
		var ui = o.GetComponent<AllianceChatMg>();
		ui.NameTxt.text				= (string)data.Data["name"];
		ui.MsgTxt.text				= (string)data.Data["msg"];
		element.preferredHeight		= ui.Height;
		return o;
	}
}
