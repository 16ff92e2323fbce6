/*
 * Friend filter panel whose first tab maps to SelectSort.F_SCORE and later tabs to the following
 * values.
 */
using Common.Data.PBDatas;
using HeavyDutyInspector;
using Cyrevio.UI;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class FriendClassifyUI : ClassifyUIBaseUI
{
    public FriendClassifyUI() { }

    public override int StartIndex { get { return (int)SelectSort.F_SCORE; } }
}
