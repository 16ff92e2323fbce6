/*
 * Models an enemy that sits above the map and reaches down into the columns it covers. Most
 * targeting and condition checks start from GetTarget_AheadMapBlock, which picks the map cells
 * whose centre column lies in LocationRange. They then narrow those cells by kind, emptiness,
 * floor group or filters. Hp and CD change at once through clamped adds, while buffer and
 * attribute changes go to BData.BlockUpdate and take effect in the matching Update methods.
 * Map-side actions such as floors, buildings, moves, calls and resets do nothing and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Battle.Data
{
	/// <summary>
	/// An enemy above the map, covering the columns of LocationRange. It faces the map cells in
	/// those columns; it is not on the map itself, so the map ranges around it are empty.
	/// </summary>
	public class BDMonsterObj : BDPlayerObj, IBDActionObj
	{
		/// <summary>
		/// location is the first column covered, size the number of columns.
		/// </summary>
		public BDMonsterObj(BDModel modelData, PlayerAttribute attribute, int index, int location, int size, int cd)
			: base(modelData)
		{
			this.Attribute = attribute;
			this.ObjIndex = index;
			// Enumerable.Range(location, size) lists the covered columns, so location 2 and size 3
			// gives [2, 3, 4]; a negative size throws, and CenterCol needs at least one column.
			this.LocationRange = Enumerable.Range(location, size).ToList();
			this.CD = cd;
		}

		public List<int> LocationRange { get; private set; }

		public PlayerAttribute Attribute { get; private set; }
		public PlayerSep Sep { get { return this.BDModel.Sep; } }
		public PlayerKind Kind { get { return this.BDModel.Kind; } }
		public int OId { get { return this.BDModel.OId; } }
		public bool IsEmpty { get { return false; } }
		public bool IsOnlyAttributeObj { get { return false; } }
		public BattleTargetType ObjType { get { return BattleTargetType.Monster; } }
		public int ObjIndex { get; private set; }
		public string ObjName { get { return this.BDModel.Name; } }
		public int Gas { get { return 0; } set { throw new NotSupportedException("怪物沒有士氣"); } }
		public int MaxGas { get { return 0; } }
		/// <summary>
		/// Rounds left before the monster acts.
		/// </summary>
		public int CD { get; private set; }
		/// <summary>
		/// Row 0 lies just before map row 1, the row facing the monsters, and it is the only row
		/// IsInRowRange tests.
		/// </summary>
		public int CenterRow { get { return 0; } }
		/// <summary>
		/// The middle covered column, taking the upper one of an even count: [2, 3, 4] gives index
		/// 1 and column 3, and [2, 3] also gives index 1 and column 3.
		/// </summary>
		public int CenterCol { get { return this.LocationRange[this.LocationRange.Count / 2]; } }
		public int MvpRate { get { return 0; } }

		public bool IsFloorGroupID(int A) { return false; }
		public bool HasBuffer(BufferType type) { return this.Buffer.HasBuffer(type); }

		public bool OnAddHp(int num)
		{
			// Clamped to 0..MaxHp: with Hp 80 and MaxHp 100, adding 50 gives 100 and adding -200
			// gives 0.
			this.Hp = Math.Max(0, Math.Min(this.MaxHp, this.Hp + num));
			return true;
		}

		public bool OnAddGas(int num) { return false; }

		public bool OnAddCD(int num)
		{
			// Only the lower end is clamped: CD 2 plus -5 gives 0, while CD 2 plus 5 gives 7.
			this.CD = Math.Max(0, this.CD + num);
			return true;
		}

		public bool OnAddBuffer(BDBaseBuffer buffer)
		{
			// Buffer itself is left unchanged here; UpdateBuffer is where buffers are added to it.
			BData.BlockUpdate.InsertBuffer(this, buffer);
			return true;
		}

		public bool OnChangeAttribute(PlayerAttribute attribute)
		{
			// Attribute keeps its old value until UpdateChangeAttribute sets it.
			BData.BlockUpdate.InsertChangeAttribute(this, attribute);
			return true;
		}

		public bool OnAddFloor(BDMapFloorObj obj) { return false; }
		public bool OnAddBuilding(BDBuildingObj obj) { return false; }

		public bool OnRemoveBuffer(BDBaseBuffer buffer)
		{
			BData.BlockUpdate.InsertRemoveBuffer(this, buffer);
			return true;
		}

		public bool OnRemove(BDRemoveResult.RemoveType type) { return false; }
		public bool OnReset() { return false; }
		public bool OnCall(BDModel model, PlayerAttribute attribute) { return false; }
		public bool OnExchange() { return false; }
		public bool OnMoveMap(DirectionType direction, int shiftNum) { return false; }
		public BDArray GetArray() { return null; }

		/// <summary>
		/// Integer mean over the units on the map; 0 when there are none.
		/// </summary>
		public int GetEnemyAbilityAverage(PlayerAbility ability)
		{
			var units = BData.Map.GetAllBlockObjs<BDMapBlock>().Where(x => x.GetMapObj<BDMapPlayerObj>() != null).ToList();
			// Integer division truncates, so abilities 10, 10 and 11 give 31 / 3 = 10.
			return units.Count == 0 ? 0 : units.Sum(x => x.GetAbility(ability)) / units.Count;
		}

		public bool OnAddAbilityValue(PlayerAbility type, int num) { return false; }
		public bool OnAddAbilityRate(PlayerAbilityRate type, int num) { return false; }

		/// <summary>
		/// In this class, only UpdateBuffer and UpdateRemoveBuffer change Buffer and only
		/// UpdateChangeAttribute changes Attribute; the other Update methods leave the monster
		/// unchanged.
		/// </summary>
		public void UpdateAddHp(UpdateAddHpStruct data) { }
		public void UpdateAddGas(UpdateAddGasStruct data) { }
		public void UpdateAddCd(UpdateAddCdStruct data) { }
		public void UpdateBuffer(UpdateBufferStruct data) { this.Buffer.AddBuffers(data.AddBufs); }
		public void UpdateChangeAttribute(UpdateChangeAttributeStruct data) { this.Attribute = data.Attribute; }
		public void UpdateAddFloor(UpdateFloorStruct data) { }
		public void UpdateAddBuilding(UpdateAddBuildingStruct data) { }
		public void UpdateRemoveBuffer(UpdateRemoveBufferStruct data) { this.Buffer.RemoveBuffers(data.RemoveBufs); }
		public void UpdateRemove(UpdateRemoveStruct data) { }
		public void UpdateReset(UpdateResetStruct data) { }
		public void UpdateCall(UpdateCallStruct data) { }
		public void UpdateExchange(UpdateExchangeStruct data) { }
		public void UpdateMapMove(UpdateMapMoveStruct data) { }

		public List<BDBaseBuffer> GetBuffers(int id) { return this.Buffer.GetBuffers(id); }
		public List<BDBaseBuffer> GetBuffers(int filterType, int filterSubType) { return this.Buffer.GetBuffers(filterType, filterSubType); }

		public int GetBattleDef(BDConditionParam param = null) { return this.GetAbility(PlayerAbility.Def, param); }
		public int GetExHurtRate(BDConditionParam param = null) { return this.GetPercent(PlayerAbilityRate.AddFinalPower, param); }

		public RelationType GetAttributeRelation(PlayerAttribute selfAttribute, PlayerAttribute targetAttribute)
		{
			// The relation comes from the two attributes passed in, not from this monster's own
			// Attribute.
			return selfAttribute.Attribute(targetAttribute);
		}

		public float GetComboAddRate() { return 0; }

		/// <summary>
		/// True if any covered column lies in A..B; IsInColRange looks at the centre column only.
		/// </summary>
		public bool IsInColRangeAnyway(int A, int B) { return this.LocationRange.IsInRange(A, B); }
		/// <summary>
		/// Each range check tests a one-element list, so rows are always judged by row 0 and
		/// columns by the centre column alone.
		/// </summary>
		public bool IsInRowRange(int A, int B) { return new List<int> { this.CenterRow }.IsInRange(A, B); }
		public bool IsInColRange(int A, int B) { return new List<int> { this.CenterCol }.IsInRange(A, B); }
		/// <summary>
		/// Compares a count of 0 with E by comparison D, so the result depends only on D and E.
		/// </summary>
		public bool IsMonsterAheadOfMe(int A, int B, int C, int D, int E) { return 0.IsEquation((EquationType)D, E); }

		public bool IsAlliesHpNotMax()
		{
			return BData.Monster.GetAllMonsters().Exists(x => x.Hp < x.MaxHp);
		}

		public bool IsHpCompareMaxHp(int A, int B)
		{
			// Compares Hp, using comparison A, with MaxHp scaled by B through ExPercentToRate and
			// rounded up.
			return this.Hp.IsEquation((EquationType)A, (this.MaxHp * B.ExPercentToRate()).ExCeiling());
		}

		/// <summary>
		/// Everything on the map in the covered columns is ahead of a monster.
		/// </summary>
		public bool IsUnitAmountAhead(int A, int B, int C, int D, int E)
		{
			// A, B and C pick the attribute, sep and kind filters applied to the cells ahead; the
			// number of cells that pass is compared with E by comparison D.
			var count = this.GetTarget_AheadMapBlock().FilterObjs((FilterAttributeType)A, (FilterSepType)B, (FilterKindType)C, this).Count;
			return count.IsEquation((EquationType)D, E);
		}

		public bool IsFloorAmountAhead(int A, int B, int C)
		{
			// Counts the cells ahead whose floor group is A and compares that count with C by
			// comparison B.
			return this.GetTarget_AheadMapBlock().Count(x => x.IsFloorGroupID(A)).IsEquation((EquationType)B, C);
		}

		public bool IsTargetAheadOfMe(IBDActionObj target)
		{
			// Only map cells can qualify, and a cell is ahead when its centre column is covered,
			// so other monsters never are.
			return target.ObjType == BattleTargetType.MapBlock && this.LocationRange.Contains(target.CenterCol);
		}

		public bool IsHaveBuildingFromId(int buildingId) { return false; }

		/// <summary>
		/// The NPC default target among the map's cells (FilterDefaultTarget); null with no hero.
		/// </summary>
		public IBDActionObj GetTarget_Default()
		{
			return FilterMethodV2.FilterDefaultTarget(BData.Map.GetAllBlockObjs<IBDActionObj>(), this).FirstOrDefault();
		}

		public List<IBDActionObj> GetTarget_AheadEnemy()
		{
			// Cells ahead that hold a unit of some kind; cells of kind Nil are left out.
			return this.GetTarget_AheadMapBlock().Where(x => x.Kind != PlayerKind.Nil).ToList();
		}

		public List<IBDActionObj> GetTarget_AheadEmptyBlock()
		{
			return this.GetTarget_AheadMapBlock().Where(x => x.IsEmpty).ToList();
		}

		public List<IBDActionObj> GetTarget_AheadMapBlock()
		{
			// The cells of every row in the covered columns: a monster over columns 2 to 4 gets
			// the cells of columns 2, 3 and 4 in each row.
			return BData.Map.GetAllBlockObjs<IBDActionObj>().Where(x => this.LocationRange.Contains(x.CenterCol)).ToList();
		}

		public List<IBDActionObj> GetTargetRange_Up(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Down(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Left(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Right(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_UpDown(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_LeftRight(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Rice(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Around(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_Cross(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_X(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_XUp(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_XDown(int num) { return new List<IBDActionObj>(); }
		public List<IBDActionObj> GetTargetRange_InArray() { return new List<IBDActionObj>(); }
	}
}
