/*
 * Shows the alliance ranking in two tabs, ability and point, and keeps each tab's rows, own row,
 * own rank and refresh flag in AllianceConfig.ThisUIData.RankData. The private properties switch
 * on _type, so every read and write reaches the current tab's data. addObject loads the prefab and
 * calls init, which selects the ability tab. updateUI either starts GetRankList, when the tab's
 * flag is set, or renders cached data. GetRankList clears the flag, refills the shared list and
 * calls updateUI again, which then takes the render branch.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;
using System;
using Cyrevio.UI;
using Engine.Net;

public class AllianceRankInUI : MonoBehaviour
{

	#region Variables
	[HeavyDutyInspector.Comment("選單物件")]
	public ScrollRectV2_Resource LayoutGroup;
	[HeavyDutyInspector.Comment("切換類型")]
	public TabButton[] TabButtons;
	[HeavyDutyInspector.Comment("自己聯盟的排名資訊")]
	public AllianceListRow SelfInfo;
	RankInType _type;
	#endregion
	/// <summary>
	/// ID of the row to scroll to on return; ScrollToPrevious and ResetNowData both set it back to
	/// zero.
	/// </summary>
	public static int NowAllianceID;
	public static GameObject addObject(GameObject parent)
	{
		GameObject Prefab = ((GameObject)Resources.Load("Alliance/Prefab/AllianceRankInUI", typeof(GameObject)));
		if (Prefab != null)
		{

			GameObject go = parent.ExAddChild(Prefab);
			go.transform.GetComponent<AllianceRankInUI>().init();
			return go;
		}
		return null;
	}
	void init()
	{
		_type = RankInType.ABILITY;

		Array.ForEach(TabButtons, x =>
		{
			x.IsOnWithoutDispatchEvent = false;
		});
		// Buttons are ordered by enum value, with value 1 at index 0.
		TabButtons[(int)_type - 1].IsOn = true;

		// This return path is keyed on AllianceInfoUI.NowAllianceID, while ScrollToPrevious
		// matches this class's own NowAllianceID. Both search whatever list is cached for the tab,
		// and both IDs are zeroed after use.
		if (AllianceInfoUI.NowAllianceID != 0)
		{
			ScrollToPrevious();
			OpenAllianceInfo();
			AllianceInfoUI.NowAllianceID = 0;
		}
	}
	void ScrollToPrevious()
	{
		if (LayoutGroup.itemCount > 0)
		{
			// FindIndex returns -1 when the ID is absent, and the scroll is then skipped.
			int index = DataLists.FindIndex(data =>
			{
				if (data.Id == NowAllianceID)
					return true;
				return false;
			});
            if (index != -1)
            {
                LayoutGroup.ScrollToItem(index, false);
            }

		}
		NowAllianceID = 0;
	}
	void OpenAllianceInfo()
	{
		AllianceRowInfoData data = DataLists.Find(row =>
		{
			if (row.Id == AllianceInfoUI.NowAllianceID)
				return true;
			return false;
		});
		// The info window opens only if that alliance is still in the cached list.
		if (data == null)
			return;
		CoroutineV2.StartCoroutine(AllianceInfoUI.OpenAllianceInfo(AllianceInfoUI.NowAllianceID, true, AllianceInfoUI.DestroyInfoUI));
	}
	public void SwitchType(TabButton btn)
	{
		// A button named "Button2" gives "2" and so RankInType value 2; any other text left in the
		// name makes int.Parse throw.
		string str = btn.name.Replace("Button", string.Empty);
		_type = (RankInType)int.Parse(str);
		// A fetch still running for the tab left behind is stopped, so its reply cannot fill this
		// tab; that tab keeps its flag and asks again when it is shown.
		CoroutineV2.StopCoroutinesBy(this, true);
		updateUI();
	}
	void updateUI()
	{
		if (UpdateFlag == true)
		{
			// Only one GetRankList runs at a time: SwitchType stops the previous tab's fetch.
			CoroutineV2.Single(GetRankList(_type)).Start(this);
		}
			
		else
		{
			// The item count sets the number of rows, and SetRewardBox fills one row from the list
			// by index.
			LayoutGroup.itemCount = DataLists.Count;
			SelfInfo.SetInfo(SelfData, GetUIType, SelfRank);
		}
	}
	void OnDisable()
	{
		CoroutineV2.StopCoroutinesBy(this, true);
	}
	public void SetRewardBox(int index, GameObject go)
	{
		// An empty list leaves the row untouched. A nonempty list still needs index within range,
		// or the indexer throws.
		if (DataLists.Count > 0)
		{
			AllianceRowInfoData data = DataLists[index];
			AllianceListRow script = go.GetComponent<AllianceListRow>();
			if (script == null)
				return;
			// Rank comes from list position: index 0 is shown as rank 1.
			script.SetInfo(data, GetUIType, index + 1);
		}
	}
	public static void ResetNowData()
	{
		NowAllianceID = 0;
	}
	#region Get Set
	AllianceRowInfoUIType GetUIType
	{
		get
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					return AllianceRowInfoUIType.RANK;
				case RankInType.POINT:
					return AllianceRowInfoUIType.POINT;
				default:
					// Any other value falls back to the rank layout.
					return AllianceRowInfoUIType.RANK;
			}
		}
	}
	int SelfRank
	{
		get
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					return AllianceConfig.ThisUIData.RankData.AbilityRank;
				case RankInType.POINT:
					return AllianceConfig.ThisUIData.RankData.PointRank;
				default:
					return 0;
			}
		}
		set
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					AllianceConfig.ThisUIData.RankData.AbilityRank = value;
					break;
				case RankInType.POINT:
					AllianceConfig.ThisUIData.RankData.PointRank = value;
					break;
			}
		}
	}
	// 自己的能力資訊
	AllianceRowInfoData SelfData
	{
		get
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					return AllianceConfig.ThisUIData.RankData.AbilitySelf;
				case RankInType.POINT:
					return AllianceConfig.ThisUIData.RankData.PointSelf;
				default:
					return null;
			}
		}
		set
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					AllianceConfig.ThisUIData.RankData.AbilitySelf = value;
					break;
				case RankInType.POINT:
					AllianceConfig.ThisUIData.RankData.PointSelf = value;
					break;
			}
		}
	}
	List<AllianceRowInfoData> DataLists
	{
		get
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					return AllianceConfig.ThisUIData.RankData.AbilityLists;
				case RankInType.POINT:
					return AllianceConfig.ThisUIData.RankData.PointLists;
				default:
					return null;
			}
		}
		set
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					AllianceConfig.ThisUIData.RankData.AbilityLists = value;
					break;
				case RankInType.POINT:
					AllianceConfig.ThisUIData.RankData.PointLists = value;
					break;
			}
		}
	}
	bool UpdateFlag
	{
		get
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					return AllianceConfig.ThisUIData.RankData.AbilityFlag;
				case RankInType.POINT:
					return AllianceConfig.ThisUIData.RankData.PointFlag;
				default:
					return false;
			}
		}
		set
		{
			switch (_type)
			{
				case RankInType.ABILITY:
					AllianceConfig.ThisUIData.RankData.AbilityFlag = value;
					break;
				case RankInType.POINT:
					AllianceConfig.ThisUIData.RankData.PointFlag = value;
					break;
			}
		}
	}
	#endregion
	#region SendRID 456
	/// <summary>
	/// The tab type is captured when the coroutine starts, but the setters below use _type as it
	/// stands when the reply arrives.
	/// </summary>
	IEnumerator GetRankList(RankInType type)
	{
		DebugEx.Log("SendRID 456 : 排行榜");
		RID465Request req = new RID465Request(type);
		yield return NetManager.Send(req);
		if (req.IsResultCorrect())
		{
			if (req.Status == 0)
			{
				Json json = new Json();
				json.IsArray = true;
				json = req.Result;
				#region Set Value
				// The flag is cleared first so that the updateUI call at the end renders rather
				// than starting another fetch.
				UpdateFlag = false;
				// The list in RankData is cleared and refilled in place, so the cached copy for
				// this tab is replaced.
				DataLists.Clear();
				Json list = json["list"];
				// Rows are added in the reply's order, and that order becomes the displayed rank.
				foreach (KeyValuePair<string, Json> item in list)
				{
					AllianceRowInfoData data = new AllianceRowInfoData(item.Value);
					DataLists.Add(data);
				}
				Json self = json["self"];
				// "self" is an array: element 0 is the own rank and element 1 is the own row.
				SelfData = new AllianceRowInfoData(self[1]);
				SelfRank = (int)self[0];

				updateUI();
				#endregion
			}
			else
			{
				// A nonzero status leaves the flag set, and so does a failed result check, so the
				// tab fetches again the next time it is shown.
				int i = 152; // 尚未加入聯盟
				CommonMessage.createOkUI(Common.Settings.PBSettingsV3.League.String[i].Msg, null, string.Empty, string.Empty);
			}
		}
	}
	#endregion
}
