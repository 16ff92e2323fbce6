/*
 * Builds small battles on a 5-by-5 map and checks cell contents, queued cell actions, target
 * ranges, group defence, monster targeting, shape rotation, attribute relations, comparisons,
 * filters and repeatable random picks. Each test starts with NewBattle, and the helpers then reach
 * that battle through BattleDataV2.Instance, so a helper called before NewBattle works on whatever
 * battle was built last. Buffer, attribute, removal, call and floor changes made through a cell
 * are only queued, so the test calls Update, which runs BlockUpdate, before checking them. Cells
 * are numbered row by row from 0, five to a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Battle;
using Battle.Data;

// Table rows used (src/Assets/Resources/Tables.json): floor 1 no Put group 1, floor 2 Put group 2
// with tread skill 1 (two actives); buffer 1 Bad Poison, 2 Good Taunt; linking formula 50 %,
// self extra hurt 10 % a step.
public class BattleDataTests
{
	/// <summary>
	/// The new battle is what Cell and Update reach through BattleDataV2.Instance, so callers may
	/// ignore the return value.
	/// </summary>
	static BattleDataV2 NewBattle() { return new BattleDataV2(7, 100, 1); }
	/// <summary>
	/// Looks the cell up through the map's list lookup and takes its single entry.
	/// </summary>
	static BDMapBlock Cell(int index) { return BattleDataV2.Instance.Map.GetBlockObjs(new List<int> { index })[0]; }
	static void Update() { BattleDataV2.Instance.BlockUpdate.Update(); }

	/// <summary>
	/// MaxGas is fixed at 10 so gas clamping has a known ceiling, and Gas 3 and MvpRate 5 are the
	/// values the unit-read test expects back.
	/// </summary>
	static BDHero Hero(int orderId, int hp = 50, int atk = 0, int def = 0, PlayerSep sep = PlayerSep.Fighter)
	{
		var hero = new BDHero { Name = "H" + orderId, OrderId = orderId, Sep = sep, MvpRate = 5, Gas = 3 };
		hero.Abilities[PlayerAbility.Hp] = hp;
		hero.Abilities[PlayerAbility.Atk] = atk;
		hero.Abilities[PlayerAbility.Def] = def;
		hero.Abilities[PlayerAbility.MaxGas] = 10;
		return hero;
	}

	/// <summary>
	/// Sets down a unit and its attribute in one call and returns the cell for further checks.
	/// </summary>
	static BDMapBlock PutHero(int index, BDHero hero, PlayerAttribute attribute = PlayerAttribute.Blue)
	{
		var cell = Cell(index);
		cell.AddObjs(new List<BDMapBaseObj> { new BDMapPlayerObj(new BDHeroObj(hero)), new BDMapAttributeObj(attribute) });
		return cell;
	}

	/// <summary>
	/// Sorting the indexes makes range checks independent of the order in which a range method
	/// returns its cells.
	/// </summary>
	static List<int> Indexes(List<IBDActionObj> objs) { return objs.Select(x => x.ObjIndex).OrderBy(x => x).ToList(); }

	[Fact]
	public void CellHoldsOneObjectPerKindAndPutDownNeedsOverlappingFloor()
	{
		NewBattle();
		var cell = Cell(0);
		Assert.True(cell.IsEmpty);
		Assert.True(cell.IsCanPutDown());
		cell.AddObj(new BDMapFloorObj(2));
		Assert.True(cell.IsCanPutDown());
		Assert.Equal(2, cell.GetMapObj<BDMapFloorObj>().TreadActives.Count);
		// A cell takes at most one object of each kind, so a second floor throws instead of
		// replacing the first.
		Assert.Throws<NotSupportedException>(() => cell.AddObj(new BDMapFloorObj(1)));
		cell.AddObj(new BDMapAttributeObj(PlayerAttribute.Red));
		// With floor 2 plus an attribute the cell no longer takes a unit, and it is not
		// attribute-only because the floor is also there.
		Assert.False(cell.IsCanPutDown());
		Assert.False(cell.IsOnlyAttributeObj);
		Assert.True(cell.IsFloorGroupID(2));

		var rock = Cell(1);
		// Floor 1 has no put-down group, so a cell holding only that floor still refuses a unit.
		rock.AddObj(new BDMapFloorObj(1));
		Assert.False(rock.IsCanPutDown());
		Assert.Equal("Rock", rock.GetMapObj<BDMapFloorObj>().Name);
	}

	[Fact]
	public void UnitOnCellAnswersAndBuffersLandThroughBlockUpdate()
	{
		var data = NewBattle();
		var hero = Hero(3, hp: 40);
		// Buffer 1 is the Bad Poison row, and it stays a default on the hero until BlockUpdate
		// applies it.
		hero.DefaultBuffers.Add(new BDModel.DefaultBuffer { BufferId = 1, LifeTime = 2 });
		var cell = PutHero(6, hero, PlayerAttribute.Green);
		Assert.Equal(("H3", PlayerKind.HERO, PlayerSep.Fighter, PlayerAttribute.Green), (cell.ObjName, cell.Kind, cell.Sep, cell.Attribute));
		Assert.Equal((40, 40, 3, 10, 5), (cell.Hp, cell.MaxHp, cell.Gas, cell.MaxGas, cell.MvpRate));
		// An empty cell still answers with its own label for ObjName and with PlayerKind.Nil for
		// Kind.
		Assert.Equal("格子7", Cell(7).ObjName);
		Assert.Equal(PlayerKind.Nil, Cell(7).Kind);
		// Hp cannot be set through the cell: the setter throws NotSupportedException.
		Assert.Throws<NotSupportedException>(() => cell.Hp = 1);

		Assert.False(cell.HasBuffer(BufferType.Poison));
		Update();
		Assert.True(cell.HasBuffer(BufferType.Poison));
		var poison = cell.GetBuffers(1).Single();
		// A lookup by kind and type finds the same poison, while a Good lookup with type 0 finds
		// nothing.
		Assert.Single(cell.GetBuffers((int)BufferKind.Bad, (int)BufferType.Poison));
		Assert.Empty(cell.GetBuffers((int)BufferKind.Good, 0));

		// Adding 20 to a Gas of 3 is clamped at MaxGas 10 and still reports true.
		Assert.True(cell.OnAddGas(20));
		Assert.Equal(10, cell.Gas);
		// The removal is accepted now but takes effect only at the next Update, and an empty cell
		// rejects the buffer outright.
		Assert.True(cell.OnRemoveBuffer(poison));
		Assert.False(Cell(7).OnAddBuffer(poison));
		Update();
		Assert.False(cell.HasBuffer(BufferType.Poison));

		// Healing through a hero cell lands on the user's Hp: 50 + 80 would be 130, and the value
		// ends at 100. An empty cell reports false.
		data.User.UserObj.Hp = 50;
		Assert.True(cell.IsAlliesHpNotMax());
		Assert.True(cell.OnAddHp(80));
		Assert.Equal(100, data.User.UserObj.Hp);
		Assert.False(Cell(7).OnAddHp(1));
	}

	[Fact]
	public void CellActionsGoThroughBlockUpdate()
	{
		NewBattle();
		var cell = PutHero(0, Hero(1));
		// The change is queued, so the cell still reads Blue until Update, and a cell with no unit
		// refuses it.
		Assert.True(cell.OnChangeAttribute(PlayerAttribute.Yellow));
		Assert.Equal(PlayerAttribute.Blue, cell.Attribute);
		Update();
		Assert.Equal(PlayerAttribute.Yellow, cell.Attribute);
		Assert.False(Cell(1).OnChangeAttribute(PlayerAttribute.Red));

		// OnlyPlayer takes the unit and leaves the attribute, All then empties the cell, and
		// removing from an empty cell returns false.
		Assert.True(cell.OnRemove(BDRemoveResult.RemoveType.OnlyPlayer));
		Update();
		Assert.True(cell.IsOnlyAttributeObj);
		Assert.True(cell.OnRemove(BDRemoveResult.RemoveType.All));
		Update();
		Assert.True(cell.IsEmpty);
		Assert.False(cell.OnRemove(BDRemoveResult.RemoveType.All));

		var army = new BDArmy { Name = "A" };
		// Calling an army places it with the given attribute and Gas 0, while calling with null
		// lays down only the attribute.
		Assert.True(cell.OnCall(army, PlayerAttribute.Red));
		Assert.True(Cell(2).OnCall(null, PlayerAttribute.Green));
		Update();
		Assert.Equal((PlayerKind.ARMY, PlayerAttribute.Red, 0), (cell.Kind, cell.Attribute, cell.Gas));
		Assert.Same(army, ((BDArmyObj)cell.GetMapObj<BDMapPlayerObj>().BDPlayerObj).BDArmy);
		Assert.True(Cell(2).IsOnlyAttributeObj);

		// Once the floor is added the cell holds a single object, so the army and its attribute
		// are gone.
		Assert.True(cell.OnAddFloor(new BDMapFloorObj(1)));
		Update();
		Assert.Equal(1, cell.ObjCount());
		Assert.True(cell.IsFloorGroupID(1));
	}

	[Fact]
	public void RangesGiveTheRightCells()
	{
		NewBattle();
		// Cell 12 is row 3, column 3: 12 / 5 = 2 and 12 % 5 = 2, both counted from 1.
		var center = Cell(12);
		Assert.Equal((3, 3), (center.CenterRow, center.CenterCol));
		// Up stops at the map edge: above row 3 only rows 2 and 1 exist, so a reach of 3 yields
		// cells 7 then 2, nearest first.
		Assert.Equal(new List<int> { 7, 2 }, center.GetTargetRange_Up(3).Select(x => x.ObjIndex).ToList());
		Assert.Equal(new List<int> { 7, 11, 13, 17 }, Indexes(center.GetTargetRange_Cross(1)));
		Assert.Equal(new List<int> { 6, 8, 16, 18 }, Indexes(center.GetTargetRange_X(1)));
		Assert.Equal(new List<int> { 6, 8 }, Indexes(center.GetTargetRange_XUp(1)));
		// Distinct lets the check pass even if Around lists a cell twice, and radius 2 from the
		// centre reaches all 24 other cells.
		Assert.Equal(Enumerable.Range(0, 25).Except(new[] { 12 }).ToList(), Indexes(center.GetTargetRange_Around(2)).Distinct().ToList());
		// Cell 2 is in the top row, so nothing lies above it, and cell 6 at row 2, column 2 has
		// only cell 5 to its left.
		Assert.Empty(Cell(2).GetTargetRange_Up(2));
		Assert.Single(Cell(6).GetTargetRange_Left(3));
		// Ahead of cell 12 are the cells above it in the same column.
		Assert.Equal(new List<int> { 2, 7 }, Indexes(center.GetTarget_AheadMapBlock()));
		Assert.Empty(center.GetTargetRange_InArray());

		// InArray stays empty until the cell belongs to a group, and then lists the group's other
		// cells without the cell itself.
		BattleDataV2.Instance.Map.AddArray(new BDArray(new List<int> { 11, 12, 13 }, new List<int>(), PlayerAttribute.Blue));
		Assert.Equal(new List<int> { 11, 13 }, Indexes(center.GetTargetRange_InArray()));
		// Row 3 lies inside rows 2 to 3, and column 3 lies outside columns 4 to 5.
		Assert.True(center.IsInRowRange(2, 3));
		Assert.False(center.IsInColRange(4, 5));
	}

	[Fact]
	public void BattleDefenceAddsTheGroupsDefenceByLinkingFormula()
	{
		var data = NewBattle();
		PutHero(11, Hero(1, def: 10));
		var cell = PutHero(12, Hero(2, def: 20));
		PutHero(13, Hero(3, def: 31));
		// Outside any group the hero's battle defence is just its own 20.
		Assert.Equal(20, cell.GetBattleDef());
		var array = new BDArray(new List<int> { 11, 12, 13 }, new List<int> { 1, 2, 3 }, PlayerAttribute.Blue) { ComboPlus = 30 };
		data.Map.AddArray(array);
		// In a group, the 50 % linking formula adds 21 on top of the hero's own 20.
		Assert.Equal(20 + 21, cell.GetBattleDef());
		// ComboPlus 30 reads back as a 0.3 rate.
		Assert.Equal(0.3f, cell.GetComboAddRate());
		// Two steps at 10 % each give an extra hurt rate of 20.
		data.ExHurtStep = 2;
		Assert.Equal(20, cell.GetExHurtRate());

		// the group sums its cells, and acts while one of its heroes may.
		Assert.Equal(61, array.GetAbility(PlayerAbility.Def));
		Assert.True(array.CanAction(new List<int> { 1, 3 }));
		Assert.False(array.CanAction(new List<int> { 1, 2, 3 }));
	}

	[Fact]
	public void MonstersAheadAndDefaultTargets()
	{
		// Battle 2, step 1: a Red monster on columns 1-2 (Hp 300), a Blue one on columns 4-5 (Hp 80).
		var data = new BattleDataV2(7, 100, 2);
		data.Monster.CreateMonster(1);
		var left = data.Monster.GetAllMonsters()[0];
		var right = data.Monster.GetAllMonsters()[1];
		left.BDModel.Sep = PlayerSep.Guard;
		var cell = PutHero(6, Hero(1));
		// With no taunt on the field, the unit in column 2 targets the Guard monster standing in
		// front of it.
		Assert.Same(left, cell.GetTarget_Default());
		// Buffer 2 is Good Taunt, and once Update applies it the right monster becomes the default
		// target even though it is not ahead.
		right.OnAddBuffer(BDBaseBuffer.Create(2, right, 1));
		Update();
		Assert.Same(right, cell.GetTarget_Default());
		// Only the left monster covers column 2, so it alone counts as ahead.
		Assert.Equal(new List<IBDActionObj> { left }, cell.GetTarget_AheadEnemy());
		Assert.True(cell.IsTargetAheadOfMe(left));
		Assert.False(cell.IsTargetAheadOfMe(right));
		Assert.True(cell.IsMonsterAheadOfMe((int)FilterAttributeType.Red, (int)FilterSepType.All, (int)FilterKindType.All, (int)EquationType.Equal, 1));
		// The enemy Hp average is (300 + 80) / 2 = 190.
		Assert.Equal(190, cell.GetEnemyAbilityAverage(PlayerAbility.Hp));

		// Cell 1 is directly above cell 6, so one Blue Fighter hero is now ahead, and from the top
		// row the unfiltered count ahead is 0.
		PutHero(1, Hero(2));
		Assert.True(cell.IsUnitAmountAhead((int)FilterAttributeType.Blue, (int)FilterSepType.Fighter, (int)FilterKindType.Hero, (int)EquationType.Equal, 1));
		Assert.True(Cell(1).IsUnitAmountAhead(0, 0, 0, (int)EquationType.Equal, 0));
		Assert.Same(Cell(1), right.GetTarget_Default());
	}

	[Fact]
	public void ShapeRotationRelationsAndEquations()
	{
		var order = Enumerable.Range(0, 9);
		// In a 3-by-3 shape R90 sends order 0 to 6, 1 to 3 and 2 to 0, and the short form gives
		// the same result as the THREE_THREE form.
		Assert.Equal(new[] { 6, 3, 0, 7, 4, 1, 8, 5, 2 }, order.Select(i => ShapeMethod.GetOrderAfterRotation(ShapeRotationType.R90, i)));
		Assert.Equal(order.Select(i => ShapeMethod.GetOrderAfterRotation(ShapeRotationType.R90, i)), order.Select(i => ShapeMethod.GetOrderAfterRotation(ShapeArrayType.THREE_THREE, ShapeRotationType.R90, i)));
		// TWO_TWO has its own mapping, ONE_ONE keeps order 0, R0 changes nothing, and orders past
		// the shape's size throw.
		Assert.Equal(new[] { 2, 0, 3, 1 }, Enumerable.Range(0, 4).Select(i => ShapeMethod.GetOrderAfterRotation(ShapeArrayType.TWO_TWO, ShapeRotationType.R90, i)));
		Assert.Equal(0, ShapeMethod.GetOrderAfterRotation(ShapeArrayType.ONE_ONE, ShapeRotationType.R90, 0));
		Assert.Equal(5, ShapeMethod.GetOrderAfterRotation(ShapeRotationType.R0, 5));
		Assert.Throws<NotSupportedException>(() => ShapeMethod.GetOrderAfterRotation(ShapeRotationType.R90, 9));
		Assert.Throws<NotSupportedException>(() => ShapeMethod.GetOrderAfterRotation(ShapeArrayType.TWO_TWO, ShapeRotationType.R90, 4));

		// Blue is strong against Red and Red weak against Blue, Yellow is strong against Blue,
		// Blue against Green is neutral, and Nil against Red is neutral.
		Assert.Equal(RelationType.Good, PlayerAttribute.Blue.Attribute(PlayerAttribute.Red));
		Assert.Equal(RelationType.Bad, PlayerAttribute.Red.Attribute(PlayerAttribute.Blue));
		Assert.Equal(RelationType.Good, PlayerAttribute.Yellow.Attribute(PlayerAttribute.Blue));
		Assert.Equal(RelationType.Normal, PlayerAttribute.Blue.Attribute(PlayerAttribute.Green));
		Assert.Equal(RelationType.Normal, PlayerAttribute.Nil.Attribute(PlayerAttribute.Red));

		// Each triple compares 2, 1 and 3 with 2, and in enum order the five members act as
		// greater, greater-or-equal, equal, less-or-equal and less.
		var results = Enum.GetValues<EquationType>().Select(e => (2.IsEquation(e, 2), 1.IsEquation(e, 2), 3.IsEquation(e, 2)));
		Assert.Equal(new[] { (false, false, true), (true, false, true), (true, false, false), (true, true, false), (false, true, false) }, results);
		// An undefined member gives false rather than throwing.
		Assert.False(1.IsEquation((EquationType)9, 1));
		Assert.True(MathMethod.IsEquation(3, EquationType.Equal, 10, 25));
	}

	[Fact]
	public void FiltersPickTheRightObjects()
	{
		NewBattle();
		// Blue Guard at cell 5 and Red Master at cell 8 sit in row 2, the army called onto cell 3
		// is Red, and cell 0 stays empty.
		var blue = PutHero(5, Hero(1, hp: 30, sep: PlayerSep.Guard), PlayerAttribute.Blue);
		var red = PutHero(8, Hero(2, hp: 50, sep: PlayerSep.Master), PlayerAttribute.Red);
		Cell(3).OnCall(new BDArmy(), PlayerAttribute.Red);
		Update();
		var army = Cell(3);
		var cells = new List<IBDActionObj> { blue, red, army, Cell(0) };

		// NotMyAttribute is judged against the blue cell passed as the last argument.
		Assert.Equal(new[] { red }, cells.FilterObjs(FilterAttributeType.NotMyAttribute, FilterSepType.All, FilterKindType.All, blue));
		Assert.Equal(new[] { army }, cells.FilterObjs(FilterAttributeType.Red, FilterSepType.MyAttribute, FilterKindType.Army, null));
		Assert.Equal(new[] { blue }, cells.FilterObjs(FilterAttributeType.All, FilterSepType.N_Master, FilterKindType.Hero, null));
		Assert.Equal(new[] { blue, red }, FilterMethodV2.FilterKindTypeObj(cells, FilterKindType.HeroAndArmy).Take(2));
		Assert.Equal(new[] { Cell(0) }, FilterMethodV2.FilterEmpty(cells));
		Assert.Equal(4, FilterMethodV2.FilterCD(cells, (int)EquationType.Equal, 0).Count);
		Assert.Equal(new[] { blue, red }, FilterMethodV2.FilterGas(cells, (int)EquationType.LessThan, 50));
		Assert.Equal(new[] { army }, FilterMethodV2.FilterLeastHP(new List<IBDActionObj> { blue, red, army }));
		// Between red at 50 Hp and blue at 30, the lower Hp wins.
		Assert.Equal(new[] { blue }, FilterMethodV2.FilterLeastHP(new List<IBDActionObj> { red, blue }));
		// Row 2 holds cells 5 to 9, so only blue (5) and red (8) pass.
		Assert.Equal(new[] { blue, red }, FilterMethodV2.FilterRow(cells, 2, 2));

		var monster = new BDMonsterObj(new BDModel(), PlayerAttribute.Blue, 0, 4, 1, 0);
		Assert.Equal(new[] { red }, FilterMethodV2.FilterDefaultTarget(cells, monster));
		Assert.Equal(new[] { blue }, FilterMethodV2.FilterDefaultTarget(new List<IBDActionObj> { blue, army }, monster));
		Assert.Empty(FilterMethodV2.FilterDefaultTarget(new List<IBDActionObj> { army }, monster));

		// Up with 2 keeps cells 0 and 3 in row 1, Down with 2 keeps the row-2 pair, and Left with
		// 1 keeps cell 0 in column 1.
		Assert.Equal(new[] { Cell(0), army }, FilterMethodV2.FilterDirectionNumber(cells, (int)DirectionType.Up, 2));
		Assert.Equal(new[] { blue, red }, FilterMethodV2.FilterDirectionNumber(cells, (int)DirectionType.Down, 2));
		Assert.Equal(new[] { Cell(0) }, FilterMethodV2.FilterDirectionNumber(cells, (int)DirectionType.Left, 1));
		// Right with 4, the whole list's size, returns the same list object.
		Assert.Same(cells, FilterMethodV2.FilterDirectionNumber(cells, (int)DirectionType.Right, 4));

		// Hp 30 of a maximum of 50 gives Now 30, Max 50 and Lose 50 − 30 = 20, and an undefined
		// type gives 0.
		var hurt = new BDMonsterObj(Hero(9, hp: 50), PlayerAttribute.Nil, 0, 1, 1, 0) { Hp = 30 };
		Assert.Equal(new[] { 30, 50, 20, 0 }, new[] { GetHpType.Now, GetHpType.Max, GetHpType.Lose, (GetHpType)0 }.Select(t => GetHpMethodV2.Get(t, hurt)));
	}

	[Fact]
	public void RandomSelectionsRepeatWithTheSeed()
	{
		// Each draw builds a fresh battle before picking, so two matching draws show that the
		// picks follow the battle's setup and not earlier draws.
		Func<List<object>> draw = () =>
		{
			NewBattle();
			var self = PutHero(0, Hero(1), PlayerAttribute.Green);
			var picks = new List<object>();
			for (int i = 0; i < 20; i++)
			{
				picks.Add(SelectMethodV2.Attribute(SelectAttributeType.Random));
				picks.Add(SelectMethodV2.Attribute(SelectAttributeType.NotMyAttribute, self));
				picks.Add(DirectionMethod.Random());
				picks.Add(FilterMethodV2.ToAttribute(self, FilterAttributeType.Random).Single());
			}
			return picks;
		};
		var first = draw();
		Assert.Equal(first, draw());
		// Picks come in fours: at offset 1 the pick is never the Green self, at offset 2 a
		// direction from 1 to 8, and at offset 0 four different attributes appear over twenty
		// rounds.
		Assert.DoesNotContain(PlayerAttribute.Green, first.Where((x, i) => i % 4 == 1));
		Assert.All(first.Where((x, i) => i % 4 == 2), x => Assert.InRange((int)(DirectionType)x, 1, 8));
		Assert.Equal(4, first.Where((x, i) => i % 4 == 0).Distinct().Count());
		// Without a self, MyAttribute gives Nil, and an undefined sep choice throws.
		Assert.Equal(PlayerAttribute.Nil, SelectMethodV2.Attribute(SelectAttributeType.MyAttribute));
		Assert.Equal(PlayerSep.Pastor, SelectMethodV2.Sep(SelectSepType.Pastor));
		Assert.Throws<NotSupportedException>(() => SelectMethodV2.Sep((SelectSepType)99));
	}
}
