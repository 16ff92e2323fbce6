/*
 * Adds an alliance news cell to the chat. Unlike the other cells, it takes the Json itself rather
 * than an AllianceMessageData, reads its "msg" and sets the layout element's preferred height from
 * Height.
 */
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;

/// <summary>
/// News of the alliance (a member joined, left, ...): {"msg"}.
/// </summary>
public class AllianceChatNewMessage : MonoBehaviour
{
	[Comment("訊息",CommentType.Info)]	public Text		MsgTxt;
	public float		Height;

	public static GameObject addObject(GameObject parent, LayoutElement element, Json data)
	{
		var o = parent.ExAddChild( Resources.Load( "Alliance/Prefab/Chat/AllianceChatNewMessage" , typeof( GameObject ) ) as GameObject );
		var ui = o.GetComponent<AllianceChatNewMessage>();
		ui.MsgTxt.text				= (string)data["msg"];
		element.preferredHeight		= ui.Height;
		return o;
	}
}
