/*
 * Fills one cell of a scrolling chat list. ScrollCellIndex stores the cell's index and sets its
 * width and name. It then rebuilds the cell's contents from the message at that index in the
 * shared chat data, choosing a prefab by the message's type.
 */
using UnityEngine;
using HeavyDutyInspector;

using UnityEngine.UI;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;

public class AllianceScrollIndexCallback : MonoBehaviour
{
    public	LayoutElement			element;

	[Comment("容器",CommentType.Info)]	public GameObject		Pos;

    static float[]  randomWidths = new float[] { 100, 150, 50 };

    private int _index;

	private void ScrollCellIndex(int idx)
	{
		_index			= idx;
		var itemName	= "Item " + idx.ToString();

		// Widths cycle by index: index 4 gives 150, and index -1 also gives 150 because the
		// absolute value is taken first.
		element.preferredWidth 		= randomWidths[Mathf.Abs(idx) % 3];
	    gameObject.name 			= itemName;
		
		SetUI();
	}
	
	private void SetUI()
	{
		Pos.ExRemoveAllChildren();
		switch( MgData.UIType )
		{
		case ChatMessageUIType.NEW_HINT:	 AllianceChatNewHint.addObject(Pos, element);		break;
		case ChatMessageUIType.CHAT_MESSAGE: AllianceChatMg.addObject(Pos, element, MgData);	break;
		case ChatMessageUIType.MY_MESSAGE: 	 AllianceChatMgSelf.addObject(Pos, element, MgData);break;
		case ChatMessageUIType.ALLIANCE_MESSAGE:		AllianceChatNewMessage.addObject(Pos, element, MgData.Data);		break;
		case ChatMessageUIType.BATTLE_MESSAGE: 	AllianceChatBattleReport.addObject(Pos, element, MgData);break;
		}
	}
	
	private AllianceMessageData MgData
	{
		get{return AllianceConfig.ThisUIData.ChatData.MessageLists[_index];}
	}
}
