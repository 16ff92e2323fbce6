using System;
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;

public class AllianceLimitObj : MonoBehaviour
{
	/// <summary>
	/// One press of add or sub changes the limit by this much; it stays at 0 or above.
	/// </summary>
	public const int STEP = 1000;

	[Comment("數值",CommentType.Info)]	public Text		ValueTxt;

	Action			_onChange;

	public int Value { get; private set; }

	public void Init(int value, Action onChange)
	{
		Value			= value;
		_onChange		= onChange;
		ValueTxt.text	= Value.ToString();
	}

	public void OnAdd()
	{
		setValue( Value + STEP );
	}

	public void OnSub()
	{
		setValue( Mathf.Max( 0, Value - STEP ) );
	}

	void setValue(int value)
	{
		Value			= value;
		ValueTxt.text	= Value.ToString();
		_onChange();
	}
}
