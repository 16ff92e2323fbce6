using System;
using System.Collections.Generic;
using System.Linq;
using Battle.Data;
using Common.Settings;
using Common.Settings.TablesV3;

namespace Battle
{
	/// <summary>
	/// The running battle's data: the map, the monsters, the user's Hp pool, the queued cell
	/// updates and the seeded random source. The last one built is Instance.
	/// </summary>
	public class BattleDataV2
	{
		public BattleDataV2(int seed, int userHp, int battleId)
		{
			this.Steps = new BDStepData(battleId);
			Instance = this;
			this.Random = new BDRandom(seed);
			this.Map = new BDMapData();
			this.Monster = new BDMonsterData();
			this.BlockUpdate = new BDBlockUpdate();
			this.User = new BDUserData(userHp);
		}

		public static BattleDataV2 Instance { get; private set; }

		public BDRandom Random { get; private set; }
		public BDStepData Steps { get; private set; }
		public BDMapData Map { get; private set; }
		public BDMonsterData Monster { get; private set; }
		public BDBlockUpdate BlockUpdate { get; private set; }
		public BDUserData User { get; private set; }
		/// <summary>
		/// Steps for which the self extra hurt of BattleValue applies.
		/// </summary>
		public int ExHurtStep { get; set; }
	}

	/// <summary>
	/// The map: MapMethod.ROW_COUNT x COL_COUNT cells and the matched groups linked to them.
	/// </summary>
	public class BDMapData
	{
		private List<BDMapBlock> _blocks = new List<BDMapBlock>();
		private List<BDArray> _arrays = new List<BDArray>();

		public BDMapData()
		{
			for (int i = 0; i < MapMethod.ROW_COUNT * MapMethod.COL_COUNT; i++)
			{
				_blocks.Add(new BDMapBlock(i));
			}
		}

		/// <summary>
		/// Keeps a matched group and links its cells to it; returns the group's id.
		/// </summary>
		public int AddArray(BDArray array)
		{
			_arrays.Add(array);
			foreach (var block in GetBlockObjs(array.Indexs))
			{
				block.LinkArrayId = _arrays.Count - 1;
			}
			return _arrays.Count - 1;
		}

		/// <summary>
		/// Null for an unknown id, such as the -1 of an unlinked cell.
		/// </summary>
		public BDArray GetArray(int id)
		{
			return (id >= 0 && id < _arrays.Count) ? _arrays[id] : null;
		}

		public List<BDMapBlock> GetBlockObjs(List<int> indexs)
		{
			return indexs.Select(i => _blocks[i]).ToList();
		}

		public List<T> GetBlockObjs<T>(List<int> indexs) where T : IBDActionObj
		{
			return GetBlockObjs(indexs).Cast<T>().ToList();
		}

		public List<T> GetAllBlockObjs<T>() where T : IBDActionObj
		{
			return _blocks.Cast<T>().ToList();
		}

		/// <summary>
		/// Cells in columns colFrom..colTo and rows rowFrom..rowTo, both ends included.
		/// </summary>
		public List<T> GetColBlockObjs<T>(int colFrom, int colTo, int rowFrom, int rowTo) where T : IBDActionObj
		{
			return _blocks.Where(x => x.CenterCol >= colFrom && x.CenterCol <= colTo && x.CenterRow >= rowFrom && x.CenterRow <= rowTo).Cast<T>().ToList();
		}
	}

	/// <summary>
	/// The battle's steps (waves) from its Battle2 battle row: Step1..StepNum name the step rows.
	/// </summary>
	public class BDStepData
	{
		public BDStepData(int battleId)
		{
			this.BattleRow = PBSettingsV3.Battle2.Battle[battleId];
		}

		public Battle2Table.BattleTable.Row BattleRow { get; private set; }
		/// <summary>
		/// The step under way, 1..StepNum; 0 before the first.
		/// </summary>
		public int NowStep { get; private set; }

		public int GoNextStep()
		{
			return ++this.NowStep;
		}

		public Battle2Table.StepTable.Row GetStepRow(int step)
		{
			return PBSettingsV3.Battle2.Step[(int)this.BattleRow["step_" + step]];
		}
	}

	public class BDMonsterData
	{
		private List<BDMonsterObj> _monsters = new List<BDMonsterObj>();

		/// <summary>
		/// The step's monsters take the place of the last step's. Slot i of the step row names a
		/// monster form, whose item at the slot's level is the monster; the slot gives its place,
		/// attribute and Hp, the step's preparation time its CD. Returns them as the view shows them.
		/// </summary>
		public Json CreateMonster(int step)
		{
			var stepRow = BattleDataV2.Instance.Steps.GetStepRow(step);
			var views = new List<object>();
			_monsters.Clear();
			for (int i = 1; i <= stepRow.MonsterNum; i++)
			{
				var form = PBSettingsV3.Battle2.MonsterForm[(int)stepRow["monster_" + i]];
				var row = PBSettingsV3.Battle2.Monster[(int)form["items_" + stepRow["lv_" + i]]];
				var model = new BDModel { Kind = (PlayerKind)row.Kind, OId = row.KindRefId };
				model.Abilities[PlayerAbility.Hp] = (int)stepRow["hp_" + i];
				var monster = new BDMonsterObj(model, (PlayerAttribute)(int)stepRow["type_" + i], i - 1, (int)stepRow["location_" + i], (int)stepRow["size_" + i], stepRow.PreparationTime);
				for (int j = 1; j <= row.MaxOpenSkill; j++)
				{
					monster.Actives.AddRange(BDActive.GetOpenSkills(monster, PBSettingsV3.Skill.DefS[(int)row["open_skill_" + j]].GetStructs(), true));
				}
				_monsters.Add(monster);
				views.Add(new { Index = monster.ObjIndex, Id = row.Id, row.IsBoss, monster.Hp });
			}
			return Json.Parse(views);
		}

		/// <summary>
		/// True when a monster has an open action, played before the first round.
		/// </summary>
		public bool IsHaveOpenActionMonster()
		{
			return _monsters.Exists(x => x.Actives.Exists(a => a.IsOpenAction));
		}

		public List<BDMonsterObj> GetAllMonsters()
		{
			return new List<BDMonsterObj>(_monsters);
		}

		public List<T> GetAllMonsters<T>() where T : IBDActionObj
		{
			return _monsters.Cast<T>().ToList();
		}

		/// <summary>
		/// A monster with Taunt draws the attack; otherwise the first one. Null with no monsters.
		/// </summary>
		public BDMonsterObj GetDefaultMonster()
		{
			return _monsters.FirstOrDefault(x => x.HasBuffer(BufferType.Taunt)) ?? _monsters.FirstOrDefault();
		}
	}

	/// <summary>
	/// Changes asked for by the On... methods wait here until Update hands them, in order, to the
	/// objects' Update... methods.
	/// </summary>
	public class BDBlockUpdate
	{
		private List<Action> _updates = new List<Action>();

		public void InsertBuffer(IBDActionObj obj, BDBaseBuffer buffer)
		{
			_updates.Add(() => obj.UpdateBuffer(new UpdateBufferStruct { AddBufs = new List<BDBaseBuffer> { buffer } }));
		}

		public void InsertRemoveBuffer(IBDActionObj obj, BDBaseBuffer buffer)
		{
			_updates.Add(() => obj.UpdateRemoveBuffer(new UpdateRemoveBufferStruct { RemoveBufs = new List<BDBaseBuffer> { buffer } }));
		}

		public void InsertChangeAttribute(IBDActionObj obj, PlayerAttribute attribute)
		{
			_updates.Add(() => obj.UpdateChangeAttribute(new UpdateChangeAttributeStruct { Attribute = attribute }));
		}

		public void InsertAddFloor(IBDActionObj obj, BDMapFloorObj floorObj)
		{
			_updates.Add(() => obj.UpdateAddFloor(new UpdateFloorStruct { FloorObj = floorObj }));
		}

		public void InsertRemove(IBDActionObj obj, BDRemoveResult.RemoveType type)
		{
			_updates.Add(() => obj.UpdateRemove(new UpdateRemoveStruct { Type = type }));
		}

		public void InsertCall(IBDActionObj obj, BDModel model, PlayerAttribute attribute)
		{
			_updates.Add(() => obj.UpdateCall(new UpdateCallStruct { Model = model, Attribute = attribute }));
		}

		public void InsertExchange(IBDActionObj obj)
		{
			_updates.Add(() => obj.UpdateExchange(new UpdateExchangeStruct()));
		}

		public void Update()
		{
			var updates = _updates;
			_updates = new List<Action>();
			foreach (var update in updates)
			{
				update();
			}
		}
	}

	public class BDUserData
	{
		public BDUserData(int maxHp)
		{
			this.UserObj = new BDUserObj { MaxHp = maxHp, Hp = maxHp };
		}

		public BDUserObj UserObj { get; private set; }
	}

	/// <summary>
	/// The team's shared Hp pool.
	/// </summary>
	public class BDUserObj
	{
		public int Hp { get; set; }
		public int MaxHp { get; set; }

		/// <summary>
		/// Hp stays within 0..MaxHp.
		/// </summary>
		public bool OnAddHp(int num)
		{
			this.Hp = Math.Max(0, Math.Min(this.MaxHp, this.Hp + num));
			return true;
		}
	}
}
