/*
 * Groups four keyed data tables (battle, step, monster form and monster) behind one ITable object,
 * and fetches each one from TableManager on first use through its property. Each nested table is a
 * TableBase over a Row type whose properties are tied to data columns by the number in their
 * JsonName attribute. The container itself holds no rows: its explicit ITable members either
 * return a shared empty row or throw.
 */
using System;
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
	public class Battle2Table : ITable
	{
		/// <summary>
		/// Each backing field starts null and is filled the first time its matching property gets a
		/// non-null table.
		/// </summary>
		private BattleTable _battle;
		private StepTable _step;
		private MonsterFormTable _monsterForm;
		private MonsterTable _monster;
	
		/// <summary>
		/// The getter writes the lookup result back into the field, so after one non-null result
		/// the same table is reused. A null result leaves the field null, and the next access asks
		/// TableManager again. The cast throws InvalidCastException if the key resolves to a table
		/// of another type.
		/// </summary>
		public BattleTable Battle { get { return _battle = _battle ?? (BattleTable)TableManager.GetTable("#battle2#battle"); } }
		public StepTable Step { get { return _step = _step ?? (StepTable)TableManager.GetTable("#battle2#step"); } }
		public MonsterFormTable MonsterForm { get { return _monsterForm = _monsterForm ?? (MonsterFormTable)TableManager.GetTable("#battle2#monster_form"); } }
		public MonsterTable Monster { get { return _monster = _monster ?? (MonsterTable)TableManager.GetTable("#battle2#monster"); } }
		/// <summary>
		/// Indexing the container never finds a real row: every id, including zero or negative
		/// ones, returns the shared NullableRow.Instance.
		/// </summary>
		ITableRow ITable.this[int id] { get { return NullableRow.Instance; } }
		/// <summary>
		/// Adding rows and checking for rows both throw, so rows can only be reached through the
		/// four sub-table properties.
		/// </summary>
		void ITable.AddRow(object row) { throw new NotSupportedException(); }
		bool ITable.ContainsRow(int id) { throw new NotSupportedException(); }

		#region Rows
		public class BattleTable : TableBase<BattleTable.Row>
		{
			public class Row : TableRowBase
			{
				/// <summary>
				/// The JsonName numbers here run from 0 to 11 with no gaps. The number binds each
				/// property, so renumbering one moves its data to a different property.
				/// </summary>
				[JsonName(0)] public override int Id { get; set; }
				[JsonName(1)] public int StepNum { get; set; }
				/// <summary>
				/// Step1 to Step8 sit at indices 2 to 9, one above their own suffix.
				/// </summary>
				[JsonName(2)] public int Step1 { get; set; }
				[JsonName(3)] public int Step2 { get; set; }
				[JsonName(4)] public int Step3 { get; set; }
				[JsonName(5)] public int Step4 { get; set; }
				[JsonName(6)] public int Step5 { get; set; }
				[JsonName(7)] public int Step6 { get; set; }
				[JsonName(8)] public int Step7 { get; set; }
				[JsonName(9)] public int Step8 { get; set; }
				/// <summary>
				/// Story is kept as Json rather than an int, like MapMove and Shapes in StepTable.
				/// </summary>
				[JsonName(10)] public Json Story { get; set; }
				[JsonName(11)] public int BossTalk { get; set; }
			}
		}

		public class StepTable : TableBase<StepTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)] public override int Id { get; set; }
				[JsonName(1)] public Json MapMove { get; set; }
				[JsonName(2)] public int PreparationTime { get; set; }
				[JsonName(3)] public int MonsterNum { get; set; }
				/// <summary>
				/// Each of the three monster groups spans eight consecutive indices: Location,
				/// Size, Type, Monster, G, Lv, B and Hp. Group n starts at 4 + 8 × (n − 1). For
				/// example, group 3 starts at 4 + 16 = 20 (Location3) and ends at 27 (Hp3).
				/// </summary>
				[JsonName(4)] public int Location1 { get; set; }
				[JsonName(5)] public int Size1 { get; set; }
				[JsonName(6)] public int Type1 { get; set; }
				[JsonName(7)] public int Monster1 { get; set; }
				[JsonName(8)] public int G1 { get; set; }
				[JsonName(9)] public int Lv1 { get; set; }
				[JsonName(10)] public int B1 { get; set; }
				[JsonName(11)] public int Hp1 { get; set; }
				[JsonName(12)] public int Location2 { get; set; }
				[JsonName(13)] public int Size2 { get; set; }
				[JsonName(14)] public int Type2 { get; set; }
				[JsonName(15)] public int Monster2 { get; set; }
				[JsonName(16)] public int G2 { get; set; }
				[JsonName(17)] public int Lv2 { get; set; }
				[JsonName(18)] public int B2 { get; set; }
				[JsonName(19)] public int Hp2 { get; set; }
				[JsonName(20)] public int Location3 { get; set; }
				[JsonName(21)] public int Size3 { get; set; }
				[JsonName(22)] public int Type3 { get; set; }
				[JsonName(23)] public int Monster3 { get; set; }
				[JsonName(24)] public int G3 { get; set; }
				[JsonName(25)] public int Lv3 { get; set; }
				[JsonName(26)] public int B3 { get; set; }
				[JsonName(27)] public int Hp3 { get; set; }
				/// <summary>
				/// After the last group, numbering continues without a gap from 28 up to Colors at
				/// 36.
				/// </summary>
				[JsonName(28)] public int StepSkill { get; set; }
				[JsonName(29)] public int EventQuantity { get; set; }
				[JsonName(30)] public int EventId1 { get; set; }
				[JsonName(31)] public int EventId2 { get; set; }
				[JsonName(32)] public int EventId3 { get; set; }
				[JsonName(33)] public int RoundStartSkill { get; set; }
				[JsonName(34)] public int Ap { get; set; }
				[JsonName(35)] public Json Shapes { get; set; }
				[JsonName(36)] public int Colors { get; set; }
			}
		}

		public class MonsterFormTable : TableBase<MonsterFormTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)] public override int Id { get; set; }
				/// <summary>
				/// Each ItemsN property sits at index N, so the twenty items fill indices 1 to 20.
				/// </summary>
				[JsonName(1)] public int Items1 { get; set; }
				[JsonName(2)] public int Items2 { get; set; }
				[JsonName(3)] public int Items3 { get; set; }
				[JsonName(4)] public int Items4 { get; set; }
				[JsonName(5)] public int Items5 { get; set; }
				[JsonName(6)] public int Items6 { get; set; }
				[JsonName(7)] public int Items7 { get; set; }
				[JsonName(8)] public int Items8 { get; set; }
				[JsonName(9)] public int Items9 { get; set; }
				[JsonName(10)] public int Items10 { get; set; }
				[JsonName(11)] public int Items11 { get; set; }
				[JsonName(12)] public int Items12 { get; set; }
				[JsonName(13)] public int Items13 { get; set; }
				[JsonName(14)] public int Items14 { get; set; }
				[JsonName(15)] public int Items15 { get; set; }
				[JsonName(16)] public int Items16 { get; set; }
				[JsonName(17)] public int Items17 { get; set; }
				[JsonName(18)] public int Items18 { get; set; }
				[JsonName(19)] public int Items19 { get; set; }
				[JsonName(20)] public int Items20 { get; set; }
			}
		}

		public class MonsterTable : TableBase<MonsterTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)] public override int Id { get; set; }
				[JsonName(1)] public int Kind { get; set; }
				[JsonName(2)] public int KindRefId { get; set; }
				/// <summary>
				/// IsBoss is the only bool column among these tables.
				/// </summary>
				[JsonName(3)] public bool IsBoss { get; set; }
				[JsonName(4)] public int ActiveMode { get; set; }
				/// <summary>
				/// Each Max field directly precedes its id block. MaxOpenSkill at 5 precedes
				/// OpenSkill1–2 at 6–7, MaxDefAbility at 9 precedes DAId1–3 at 10–12, and
				/// MaxDefSkill at 13 precedes DSId1–2 at 14–15.
				/// </summary>
				[JsonName(5)] public int MaxOpenSkill { get; set; }
				[JsonName(6)] public int OpenSkill1 { get; set; }
				[JsonName(7)] public int OpenSkill2 { get; set; }
				[JsonName(8)] public int DefNormalAttackId { get; set; }
				[JsonName(9)] public int MaxDefAbility { get; set; }
				[JsonName(10)] public int DAId1 { get; set; }
				[JsonName(11)] public int DAId2 { get; set; }
				[JsonName(12)] public int DAId3 { get; set; }
				[JsonName(13)] public int MaxDefSkill { get; set; }
				[JsonName(14)] public int DSId1 { get; set; }
				[JsonName(15)] public int DSId2 { get; set; }
			}
		}
		#endregion
	}
}
