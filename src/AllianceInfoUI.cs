/*
 * Opens the alliance info screen in place of the last one. OpenAllianceInfo, run as a coroutine,
 * destroys the screen held in the static field and waits a frame. It then adds the new screen to
 * the canvas with its id, return button and close callback.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;

public class AllianceInfoUI : MonoBehaviour
{
	/// <summary>
	/// An alliance whose info the lists open again when they are built (0: none).
	/// </summary>
	public static int				NowAllianceID;

	[Comment("聯盟編號",CommentType.Info)]	public Text			IdTxt;
	[Comment("返回按鈕",CommentType.Info)]	public GameObject	ReturnBtn;

	static GameObject				_infoUI;
	Action							_onClose;

	public static IEnumerator OpenAllianceInfo(int id, bool showReturn, Action onClose)
	{
		DestroyInfoUI();
		var r = Resources.Load( "Alliance/Prefab/AllianceInfoUI" , typeof( GameObject ) ) as GameObject;
		// The frame wait falls between destroying the old screen and adding the new one.
		yield return null;
		_infoUI				= MainControl.NowCanvas.ExAddChild( r );
		var ui				= _infoUI.GetComponent<AllianceInfoUI>();
		ui._onClose			= onClose;
		ui.IdTxt.text		= id.ToString();
		ui.ReturnBtn.SetActive( showReturn );
	}

	public static void DestroyInfoUI()
	{
		if( _infoUI != null )
		{
			Destroy( _infoUI );
		}
		_infoUI				= null;
	}

	public void OnReturn()
	{
		// OnReturn does not destroy the screen; closing it is left to the callback given at
		// opening.
		_onClose();
	}
}
