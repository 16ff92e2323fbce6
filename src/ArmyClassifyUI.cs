/*
 * Army filter panel whose tabs map to sort values starting at SelectSort.ARMY_RACIAL.
 */
using Common.Data.PBDatas;
using HeavyDutyInspector;
using Cyrevio.UI;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class ArmyClassifyUI : ClassifyUIBaseUI
{
    public ArmyClassifyUI() { }

    public override int StartIndex { get { return (int)SelectSort.ARMY_RACIAL; } }
}
