using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "new messages below" line of the alliance chat.
/// </summary>
public class AllianceChatNewHint : MonoBehaviour
{
	public float		Height;

	public static GameObject addObject(GameObject parent, LayoutElement element)
	{
		var o = parent.ExAddChild( Resources.Load( "Alliance/Prefab/Chat/AllianceChatNewHint" , typeof( GameObject ) ) as GameObject );
		element.preferredHeight		= o.GetComponent<AllianceChatNewHint>().Height;
		return o;
	}
}
