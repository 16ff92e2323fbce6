using UnityEngine;
using HeavyDutyInspector;

public class AllianceCreateUI : MonoBehaviour
{
	[Comment("聯盟名稱輸入",CommentType.Info)]	public AllianceInputTxtObj		NameObj;

	public static GameObject addObject(GameObject parent)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceCreateUI" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		var o = parent.ExAddChild( r );
		o.transform.GetComponent<AllianceCreateUI>().init();
		return o;
	}

	void init()
	{
		NameObj.Init( Common.Settings.PBSettingsV3.League.String[251].Msg, () => {} );
	}

	public void OnClose()
	{
		Destroy( gameObject );
	}
}
