/*
 * Sets the input's placeholder text and calls the given callback on every change of its value,
 * without passing the new text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;

public class AllianceInputTxtObj : MonoBehaviour
{
	[Comment("輸入元件",CommentType.Info)]	public InputField		AllianceInpute;

	public void Init(string placeholder, Action onChange)
	{
		( AllianceInpute.placeholder as Text ).text		= placeholder;
		AllianceInpute.onValueChanged.AddListener( (x) => onChange() );
	}
}
