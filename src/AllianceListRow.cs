using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;

public class AllianceListRow : MonoBehaviour
{
	[Comment("名次",CommentType.Info)]			public Text		RankTxt;
	[Comment("聯盟名稱",CommentType.Info)]		public Text		NameTxt;
	[Comment("成員人數",CommentType.Info)]		public Text		MemberTxt;
	[Comment("總戰力或積分",CommentType.Info)]	public Text		ValueTxt;

	/// <summary>
	/// A rank of 0 hides the rank; the POINT list shows the point, the others the total ability.
	/// </summary>
	public void SetInfo(AllianceRowInfoData data, AllianceRowInfoUIType uiType, int rank)
	{
		RankTxt.gameObject.SetActive( rank > 0 );
		RankTxt.text		= rank.ToString();
		NameTxt.text		= data.Name;
		MemberTxt.text		= data.Member + "/" + data.MaxMember;
		ValueTxt.text		= ( uiType == AllianceRowInfoUIType.POINT ) ? data.Point.ToString() : data.Ability.ToString();
	}
}
