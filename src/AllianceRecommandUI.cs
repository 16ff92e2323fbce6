/*
 * Shows the recommended-alliance screen: init clears UIPos and fills it with a search list in
 * RECOMMAND mode, and OnCreateAlliance opens the alliance creation panel on the current canvas.
 */
using UnityEngine;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;

public class AllianceRecommandUI : MonoBehaviour {
	[Comment("UI搜尋",CommentType.Info)]	public GameObject		UIPos;
	
	public static GameObject addObject(GameObject parent)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceRecommandUI" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		var o = parent.ExAddChild( r );
		
		o.transform.GetComponent<AllianceRecommandUI>().init();
		return o;
	}
	
	private void init()
	{
		UIPos.ExRemoveAllChildren();
		AllianceSearchListUI.addObject(UIPos, AllianceRowInfoUIType.RECOMMAND);
	}
	
	public void OnCreateAlliance()
	{
		AllianceCreateUI.addObject( MainControl.NowCanvas );
	}
}
