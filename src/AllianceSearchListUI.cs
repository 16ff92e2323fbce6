/*
 * Lists alliances that are fetched page by page from the server, for search, recommend or invite
 * views. init loads page 1, and pulling past the end of the list requests the next page. Each
 * reply is appended to _allianceLists, which sets the scroll view's item count. OnSearch compares
 * the edited search against the active one, and when they differ it clears the paging state and
 * fetches again from page 1.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;
using UnityEngine.UI;



public class AllianceSearchListUI : MonoBehaviour
{
	[Comment("選單物件",CommentType.Info)]					public ScrollRectV2_Resource			LayoutGroup;
	[Comment("進階搜詢面版上下圖",CommentType.Info)]		public GameObject[]						ConditionArrowObj;
	[Comment("搜尋結果",CommentType.Info)]					public Text								HintTxt;	
	[Comment("文字輸入元件",CommentType.Info)]				public AllianceInputTxtObj				InputObj;	

	/// <summary>
	/// The search currently shown; _searchNewData holds edits from the name box and the condition
	/// panel until OnSearch applies them.
	/// </summary>
	AllianceSerchData						_searchData;
	AllianceSerchData						_searchNewData;
	List<AllianceRowInfoData>				_allianceLists;
	/// <summary>
	/// One entry per page, true while that page still needs fetching; PageIndex is 1-based, so page
	/// 1 is entry 0.
	/// </summary>
	List<bool>								_pageFlag;
	/// <summary>
	/// Cleared once a reply brings less than a full page, which stops further paging.
	/// </summary>
	bool									_endFlag;
	bool									_conditionStatus;
	
	AllianceRowInfoUIType					_uiType;
	
	string									_searchName;

	AllianceSearchCondition					_searchUI;
	CoroutineV2								_loading;
	
	/// <summary>
	/// Row that ScrollToPrevious scrolls back to after a reply; it is cleared after that single
	/// use.
	/// </summary>
	public static int						NowAllianceID	= 0;

    public static GameObject addObject(GameObject parent,AllianceRowInfoUIType type)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceSearchListUI" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		var o = parent.ExAddChild( r );
		o.transform.GetComponent< AllianceSearchListUI >().init(type);
		return o;
	}
	
	protected void init(AllianceRowInfoUIType type)
	{
		_uiType					= type;
		_searchData				= new AllianceSerchData();
		_searchNewData			= new AllianceSerchData();		
		_allianceLists			= new List<AllianceRowInfoData>();
		_pageFlag				= new List<bool>();		
		_endFlag				= true;
		_conditionStatus		= false;
		
		
		InputObj.Init(Common.Settings.PBSettingsV3.League.String[251].Msg, UpdateSearchName);
		
		//預設為初始搜尋
		GetAllianceLists();
		
		if( AllianceInfoUI.NowAllianceID != 0 )
		{
			OpenAllianceInfo();
		}
	}
	 
	private void ScrollToPrevious()
	{
		if( LayoutGroup.itemCount > 0 )
		{
			var index 			=_allianceLists.FindIndex( (AllianceRowInfoData data) => { return data.Id == NowAllianceID;} );
			if( index != -1 )
			{
				LayoutGroup.ScrollToItem(index);
			}
		}
		NowAllianceID		= 0;
	}
	
	private void OpenAllianceInfo()
	{
		CoroutineV2.StartCoroutine( AllianceInfoUI.OpenAllianceInfo(AllianceInfoUI.NowAllianceID, true, AllianceInfoUI.DestroyInfoUI) );
	}
	
	void UpdateSearchName()
	{
		_searchName			= InputObj.AllianceInpute.text.Replace(" ", string.Empty);
	}
	
	bool isNeedGetListFromServer
	{get{
		var		index		= _searchData.PageIndex - 1;
		checkFlagList(index);
		return _pageFlag[index];
	}}
	
	void checkFlagList(int index)
	{
		// Appends only when index is exactly one past the end, so pages must be reached in order.
		if( _pageFlag.Count == index)
		{
			_pageFlag.Add(true);
		}
	}
	
	void setFlagGet()
	{
		var		index		= _searchData.PageIndex - 1;
		checkFlagList(index);
		_pageFlag[index]	= false;
	}
	
	void SetListeInfo()
	{
		HintTxt.gameObject.SetActive(false);
		var		count		= _allianceLists.Count;		
		
		LayoutGroup.itemCount	= count;
		
		if( count > 0 )
		{
			// Page 1 scrolls to the top, and later pages land a few rows before the first new row:
			// page 3 with a page size of 10 scrolls to item 17.
			var newPos					= (_searchData.PageIndex == 1) ? 0 : (_searchData.PageIndex - 1) * AllianceConfig.SINGLE_LIST_NUMS - 3;
			LayoutGroup.ScrollToItem(newPos, true);
		}
		else
		{
			HintTxt.gameObject.SetActive(true);
			HintTxt.text				= Common.Settings.PBSettingsV3.League.String[270].Msg;
		}
	}
	
	public void OnSearch()
	{			
		_searchNewData.SearchName			= _searchName;
		
		if( !_searchName.ExIsNullOrEmpty() )
		{
			if( Common.Settings.PBSettingsV3.FilterZhTw.checkDirtyWord( _searchName ) || _searchName.ExIncludeSpecialSymbol())
			{
				CommonMessage.createOkUI(Common.Settings.PBSettingsV3.League.String[151].Msg, null, string.Empty, string.Empty);
				return;
			}
		}
		
		if( _searchUI != null )
		{
			OnClickCondition();
		}
		
		// An unchanged search fetches nothing and only scrolls back to the top.
		if( !_searchData.EqualsObject(_searchNewData) )
		{
			resetListsData();
			_searchData		= _searchNewData.DeepClone();	
			GetAllianceLists();
		}
		else
		{			
			if( LayoutGroup.itemCount > 0 )
			{
				LayoutGroup.ScrollToItem(0);
			}
		}
	}
	
	void resetListsData()
	{
		_searchData.PageIndex			= 1;
		_allianceLists.Clear();
		_pageFlag.Clear();	
		_endFlag						= true;
		// A page still loading for the old search is dropped with its list.
		CoroutineV2.StopCoroutinesBy( this );
	}
	
	void GetAllianceLists()
	{
		// Requests a page only when it is still unfetched and the end of the list has not been
		// reached.
		if( isNeedGetListFromServer && _endFlag )
		{
			_loading					= CoroutineV2.Single(GetAllianceList());
			_loading.Start( this );
		}
	}
	
	
	public void OnClickCondition()
	{
		ConditionArrowObj.ForEach((x) => {
			x.SetActive( false );;
		});
		
		_conditionStatus		= !_conditionStatus;
		// false converts to 0 and true to 1, so arrow 1 shows while the panel is open and arrow 0
		// while it is closed.
		ConditionArrowObj[ Convert.ToInt16(_conditionStatus) ].SetActive( true );
		
		if( _conditionStatus )
		{
			_searchUI			= AllianceSearchCondition.addObject(gameObject, _searchNewData).GetComponent< AllianceSearchCondition >();
		}
		else
		{
			_searchUI.CloseUI();
			_searchUI			= null;
		}
	}
	
	void OnDisable()
	{
		_allianceLists		= null;
		_searchData			= null;
		_pageFlag			= null;
		
		CoroutineV2.StopCoroutinesBy( this );
	}
	
	
	
	public void SetRewardBox(int index, GameObject go)
	{
		// index comes from the scroll view and must be below the list count.
		if( _allianceLists.Count > 0 )
		{
			var		data		= _allianceLists[index];		
			go.GetComponent<AllianceListRow>().SetInfo(data, _uiType, 0);
		}
    }
	
	// 翻頁觸發
	public void SetOnExceedBoundsAndRebound(Vector2 pos)
	{
		if( _endFlag == false )
		{
			return;
		}
		// Only a pull with positive y turns the page; other rebounds are ignored.
		if( pos.y <= 0 )
		{
			return;
		}
		// A pull while a page is still loading waits for that page, so its reply marks its own page.
		if( _loading != null && !_loading.isDone )
		{
			return;
		}
		
		_searchData.PageIndex			+= 1;		
		GetAllianceLists();		
	}
	
	public static void ResetNowData()
	{
		NowAllianceID	= 0;
	}
	
	IEnumerator GetAllianceList()
	{
		DebugEx.Log("SendRID 452 : 聯盟列表");
		int	 		type 						= (_uiType == AllianceRowInfoUIType.RECOMMAND || _uiType == AllianceRowInfoUIType.INVITE) ? 1 : 2;
		RID452Request		req				= new RID452Request(type, _searchData);		
		yield return Engine.Net.NetManager.Send( req );
		if (req.IsResultCorrect()){	
			if (req.Status == 0) {
				var	data						= new Json();
            	data.IsArray					= true;
            	data							= req.Result;
				
				// The page is marked as fetched only when it brought at least one row.
				if( data.Count > 0 )
				{
					foreach( KeyValuePair<string,Json> pair in data)
					{
						var		alliance		= pair.Value;
						_allianceLists.Add( new AllianceRowInfoData(alliance) );
					}
					SetListeInfo();
					setFlagGet();
				}
				
				// An empty first page clears the list, and SetListeInfo then shows the no-results
				// hint.
				if( _searchData.PageIndex == 1 && data.Count == 0 )
				{
					_allianceLists.Clear();
					SetListeInfo();
				}
				
				// A short page, such as 7 rows when a page holds 10, means there are no more
				// pages.
				if( data.Count < AllianceConfig.SINGLE_LIST_NUMS || data.Count == 0)
				{
					_endFlag			= false;
				}
				ScrollToPrevious();
            }
			else
			{
				// A non-zero status shows an error and leaves the list and page flags unchanged.
				CommonMessage.createOkUI(Common.Settings.PBSettingsV3.League.String[152].Msg, null, string.Empty, string.Empty);
			}
		}
	}
}
