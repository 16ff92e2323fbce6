/*
 * Hosts the alliance ranking screen with two modes, a rank list and a search list, and puts the
 * matching child panel into UIPos whenever the mode changes. The mode is kept in the static
 * UIType, so reopening the screen restores the last mode until OnReturn resets it along with the
 * child panels' static state.
 */
using System;
using UnityEngine;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;

public class AllianceRankUI : MonoBehaviour 
{	
	/// <summary>
	/// Static, so it outlives each instance; ResetNowData returns it to RANK.
	/// </summary>
	public static RankUIType UIType = RankUIType.RANK;
	
	[Comment("UI容器",CommentType.Info)]	public GameObject		UIPos;
	[Comment("模式按鈕",CommentType.Info)]	public GameObject[]		ModeBtns;
	
	public static GameObject addObject(GameObject parent)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceRankUI" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		var o = parent.ExAddChild( r );
		
		o.transform.GetComponent<AllianceRankUI>().init();
		return o;
	}
	
	private void init()
	{
		var		title 			= Common.Settings.PBSettingsV3.League.String[104].Msg;
		UITitle.CreateTitle(gameObject, title, OnReturn);
		OnSwitchType((int)UIType);
	}
	
	public void OnSwitchType(int type)
	{
		UIType		= (RankUIType)type;
		updateUI();
	}
	
	private void updateUI()
	{
		ModeBtns.ForEach((x) => {
			x.SetActive( false );
		});
		UIPos.ExRemoveAllChildren();

		
		switch( UIType )
		{
		case RankUIType.RANK:	AllianceRankInUI.addObject(UIPos);				break;
		case RankUIType.SEARCH:	AllianceSearchListUI.addObject(UIPos, AllianceRowInfoUIType.SEARCH);		break;
		}
		
		// The mode's integer value minus one picks the button, so the enum values must start at 1
		// and follow the order of ModeBtns.
		ModeBtns[((int)UIType)-1].SetActive( true );
	}
	
	
	public Action OnReturn  
	{
		get{return () => {
			
			Assets.Alliance.Scripts.AllianceConfig.ThisUIData.InAllianceType	= InUIType.LOBBY;
			AllianceController.UpdateStage();
			AllianceRankInUI.ResetNowData();
			AllianceSearchListUI.ResetNowData();
			ResetNowData();
		};}
	}
	
	public static void ResetNowData()
	{
		UIType	= RankUIType.RANK;
	}
}
