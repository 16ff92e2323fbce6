/*
 * Contract shared by battle objects: identity and grid position, mutable HP and gas, effect
 * handlers, ability queries, range checks and target searches. Most effects come in pairs: an On
 * method takes the effect's inputs and returns a bool, and an Update method takes a matching
 * struct and returns nothing, as with OnAddHp and UpdateAddHp or OnMoveMap and UpdateMapMove.
 * Target searches return further IBDActionObj instances, so their results can be passed back into
 * the same calls.
 */
using System.Collections.Generic;

namespace Battle.Data
{
	public interface IBDActionObj
	{
		PlayerAttribute Attribute
		{
			get;
		}

		PlayerSep Sep
		{
			get;
		}

		PlayerKind Kind
		{
			get;
		}

		int OId
		{
			get;
		}

		bool IsEmpty
		{
			get;
		}

		bool IsOnlyAttributeObj
		{
			get;
		}

		BattleTargetType ObjType
		{
			get;
		}

		int ObjIndex
		{
			get;
		}

		string ObjName
		{
			get;
		}

		/// <summary>
		/// Hp and MaxHp both have setters, while MaxGas and CD are read-only.
		/// </summary>
		int Hp
		{
			get;
			set;
		}

		int MaxHp
		{
			get;
			set;
		}

		/// <summary>
		/// Gas can be set directly as well as changed through OnAddGas.
		/// </summary>
		int Gas
		{
			get;
			set;
		}

		int MaxGas
		{
			get;
		}

		int CD
		{
			get;
		}

		int CenterRow
		{
			get;
		}

		int CenterCol
		{
			get;
		}

		int MvpRate
		{
			get;
		}

		bool IsFloorGroupID(int A);

		bool HasBuffer(BufferType type);

		/// <summary>
		/// Each On handler from here to OnMoveMap returns a bool.
		/// </summary>
		bool OnAddHp(int num);

		bool OnAddGas(int num);

		bool OnAddCD(int num);

		bool OnAddBuffer(BDBaseBuffer buffer);

		bool OnChangeAttribute(PlayerAttribute attribute);

		bool OnAddFloor(BDMapFloorObj obj);

		bool OnAddBuilding(BDBuildingObj obj);

		bool OnRemoveBuffer(BDBaseBuffer buffer);

		bool OnRemove(BDRemoveResult.RemoveType type);

		bool OnReset();

		bool OnCall(BDModel model, PlayerAttribute attribute);

		bool OnExchange();

		bool OnMoveMap(DirectionType direction, int shiftNum);

		/// <summary>
		/// The condition parameter is optional and defaults to null, as it does on GetPercent,
		/// GetBattleDef and GetExHurtRate.
		/// </summary>
		int GetAbility(PlayerAbility ability, BDConditionParam param = null);

		int GetPercent(PlayerAbilityRate type, BDConditionParam param = null);

		BDArray GetArray();

		int GetEnemyAbilityAverage(PlayerAbility ability);

		/// <summary>
		/// Flat value bonuses and rate bonuses use separate calls, keyed by PlayerAbility and by
		/// PlayerAbilityRate.
		/// </summary>
		bool OnAddAbilityValue(PlayerAbility type, int num);

		bool OnAddAbilityRate(PlayerAbilityRate type, int num);

		/// <summary>
		/// OnDestroy returns nothing, unlike the bool handlers above it.
		/// </summary>
		void OnDestroy();

		/// <summary>
		/// Each Update counterpart takes a single struct and returns nothing.
		/// </summary>
		void UpdateAddHp(UpdateAddHpStruct data);

		void UpdateAddGas(UpdateAddGasStruct data);

		void UpdateAddCd(UpdateAddCdStruct data);

		void UpdateBuffer(UpdateBufferStruct data);

		void UpdateChangeAttribute(UpdateChangeAttributeStruct data);

		void UpdateAddFloor(UpdateFloorStruct data);

		void UpdateAddBuilding(UpdateAddBuildingStruct data);

		void UpdateRemoveBuffer(UpdateRemoveBufferStruct data);

		void UpdateRemove(UpdateRemoveStruct data);

		void UpdateReset(UpdateResetStruct data);

		void UpdateCall(UpdateCallStruct data);

		void UpdateExchange(UpdateExchangeStruct data);

		void UpdateMapMove(UpdateMapMoveStruct data);

		/// <summary>
		/// Buffers can be looked up by an id or by a filter type and subtype pair.
		/// </summary>
		List<BDBaseBuffer> GetBuffers(int id);

		List<BDBaseBuffer> GetBuffers(int filterType, int filterSubType);

		/// <summary>
		/// Returns void, unlike OnRemoveBuffer, which returns a bool.
		/// </summary>
		void OnDirectRemoveBuffer(BDBaseBuffer buffer);

		int GetBattleDef(BDConditionParam param = null);

		int GetExHurtRate(BDConditionParam param = null);

		/// <summary>
		/// Both attributes are passed in explicitly rather than read from this object's Attribute.
		/// </summary>
		RelationType GetAttributeRelation(PlayerAttribute selfAttribute, PlayerAttribute targetAttribute);

		float GetComboAddRate();

		bool IsInColRangeAnyway(int A, int B);

		bool IsInRowRange(int A, int B);

		bool IsInColRange(int A, int B);

		bool IsMonsterAheadOfMe(int A, int B, int C, int D, int E);

		bool IsAlliesHpNotMax();

		bool IsHpCompareMaxHp(int A, int B);

		bool IsUnitAmountAhead(int A, int B, int C, int D, int E);

		bool IsFloorAmountAhead(int A, int B, int C);

		/// <summary>
		/// Takes several TimingType values in one call, along with an optional condition parameter.
		/// </summary>
		void InsertReadyPassiveGroup(List<TimingType> timingTypes, BDConditionParam param = null);

		bool IsTargetAheadOfMe(IBDActionObj Target);

		bool IsHaveBuildingFromId(int buildingId);

		/// <summary>
		/// GetTarget_Default returns a single object; the other searches return lists.
		/// </summary>
		IBDActionObj GetTarget_Default();

		List<IBDActionObj> GetTarget_AheadEnemy();

		List<IBDActionObj> GetTarget_AheadEmptyBlock();

		List<IBDActionObj> GetTarget_AheadMapBlock();

		/// <summary>
		/// Range searches take a count num, except GetTargetRange_InArray, which takes no argument.
		/// </summary>
		List<IBDActionObj> GetTargetRange_Up(int num);

		List<IBDActionObj> GetTargetRange_Down(int num);

		List<IBDActionObj> GetTargetRange_Left(int num);

		List<IBDActionObj> GetTargetRange_Right(int num);

		List<IBDActionObj> GetTargetRange_UpDown(int num);

		List<IBDActionObj> GetTargetRange_LeftRight(int num);

		List<IBDActionObj> GetTargetRange_Rice(int num);

		List<IBDActionObj> GetTargetRange_Around(int num);

		List<IBDActionObj> GetTargetRange_Cross(int num);

		List<IBDActionObj> GetTargetRange_X(int num);

		List<IBDActionObj> GetTargetRange_XUp(int num);

		List<IBDActionObj> GetTargetRange_XDown(int num);

		List<IBDActionObj> GetTargetRange_InArray();
	}
}
