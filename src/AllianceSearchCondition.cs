/*
 * Advanced-search panel that edits the search data it is given. init loads the current strength
 * limit into the add/subtract control and the "joinable only" flag into the toggle. Each change is
 * then written back into that data, and CloseUI destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;


public class AllianceSearchCondition : MonoBehaviour 
{
	[Comment("總戰力條件",CommentType.Info)]		public Text					AbilityLimit;
	[Comment("只顯示可加入聯盟",CommentType.Info)]	public Toggle				IsFullToggle;
	[Comment("戰力條件UI",CommentType.Info)]		public AllianceLimitObj		AddSubObj;	
	
	AllianceSerchData			_data;	
	
	public static GameObject addObject(GameObject parent, AllianceSerchData data)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceSearchCondition" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		var o = parent.ExAddChild( r );
		o.transform.GetComponent<AllianceSearchCondition>().init(data);
		return o;
	}
	
	void init(AllianceSerchData data)
	{
		_data			= data;
		
		AddSubObj.Init(_data.Limit, AfterAddSubUpdate);
		
		showIsFullMember();
	}
	
	/// <summary>
	/// Callback from AddSubObj; copies the control's current value into the search limit after each
	/// change.
	/// </summary>
	void AfterAddSubUpdate()
	{
		_data.Limit		= AddSubObj.Value;
	}
	
	
	
	void showIsFullMember()
	{
		IsFullToggle.isOn	= _data.IsFullMember;
	}
	
	public void OnToggle(bool status)
	{
		// Stores the flag, then applies it back to the toggle so the view matches the stored
		// value.
		_data.IsFullMember		= status;
		showIsFullMember();
	}
	
	
	public void CloseUI()
	{
		Destroy(gameObject);
	}
	
}
