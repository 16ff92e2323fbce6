/*
 * Adds the chat cell for the player's own message. Only "msg" is read from the data, since this
 * cell has no name text, and the row's layout element gets the prefab's Height.
 */
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;

/// <summary>
/// The player's own message.
/// </summary>
public class AllianceChatMgSelf : MonoBehaviour
{
	[Comment("訊息",CommentType.Info)]	public Text		MsgTxt;
	public float		Height;

	public static GameObject addObject(GameObject parent, LayoutElement element, AllianceMessageData data)
	{
		var o = parent.ExAddChild( Resources.Load( "Alliance/Prefab/Chat/AllianceChatMgSelf" , typeof( GameObject ) ) as GameObject );
		var ui = o.GetComponent<AllianceChatMgSelf>();
		ui.MsgTxt.text				= (string)data.Data["msg"];
		element.preferredHeight		= ui.Height;
		return o;
	}
}
