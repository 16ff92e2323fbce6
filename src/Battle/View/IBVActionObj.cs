/*
 * Declares the contract for one actor in the battle view. It exposes its Unity GameObject, its
 * target type and its index. Each action or reaction returns an IEnumerator, so a caller can run
 * it as a coroutine or yield on it until it finishes.
 */
namespace Battle.View
{
	public interface IBVActionObj
	{
		UnityEngine.GameObject Obj { get; }
		BattleTargetType ObjType { get; }
		int ObjIndex { get; }

		/// <summary>
		/// The HipPointType returned here is the same type that Attack, OnHurt and OnMiss accept.
		/// </summary>
		HipPointType GetHipPoint();
		System.Collections.IEnumerator Attack(IBVActionObj target, int effectId, HipPointType hipPoint, PlayerAttribute attribute);
		System.Collections.IEnumerator Support(IBVActionObj target);
		/// <summary>
		/// Only target, value and effectId are required. The rest default to a center hit point,
		/// not critical, PlayerAttribute.Nil and a normal relation.
		/// </summary>
		System.Collections.IEnumerator OnHurt(IBVActionObj target, int value, int effectId, HipPointType hipPoint = HipPointType.Center, bool isCritical = false, PlayerAttribute attribute = PlayerAttribute.Nil, Battle.Data.RelationType relation = Battle.Data.RelationType.Normal);
		System.Collections.IEnumerator OnRestore(IBVActionObj target, int value);
		System.Collections.IEnumerator OnMiss(IBVActionObj target, HipPointType hipPoint = HipPointType.Center);
		System.Collections.IEnumerator OnStrikeBack(IBVActionObj target, int value);
		System.Collections.IEnumerator OnAddGas(IBVActionObj target, int value);
		System.Collections.IEnumerator OnAddCD(int value);
		System.Collections.IEnumerator OnChangeAttribute(PlayerAttribute attribute);
		System.Collections.IEnumerator OnAddBuffer(IBVActionObj target, Battle.Data.BDBaseBuffer buffer);
		System.Collections.IEnumerator OnAddFloor(Battle.Data.BDMapFloorObj obj);
		System.Collections.IEnumerator OnAddBuilding(Battle.Data.BDBuildingObj obj);
		System.Collections.IEnumerator OnRemoveBuffer();
		System.Collections.IEnumerator OnRemove(Battle.Data.BDRemoveResult.RemoveType type);
		System.Collections.IEnumerator OnCall();
		System.Collections.IEnumerator OnReset();
	}
}
