/*
 * Checks the settings tables: each loads once and stays cached until PBSettingsV3.Reset, and
 * TableManager finds tables by hash-prefixed key. Rows resolve names and linked values through
 * sub-tables. The level and unlock tables derive levels, experience and talks. The reset test
 * points Resources.Root at a temporary folder, then restores it and resets again so later tests
 * read the shipped data.
 */
using System;
using System.IO;
using System.Linq;
using Common.Resource;
using Common.Settings;
using Common.Settings.TablesV3;
using Engine.TableV3;
using UnityEngine;

namespace Game.Tests
{
    public class TablesTests
    {
        [Fact]
        public void TablesLoadOnceAndReloadAfterReset()
        {
            // Repeated access returns the cached instance, and the league string sub-table is the
            // same object whether reached through League or by its key.
            var level = PBSettingsV3.Level;
            Assert.Equal(100, level[10].Value(2));
            Assert.Same(level, PBSettingsV3.Level);
            Assert.Same(PBSettingsV3.League.String, TableManager.GetTable("#league#string"));
            // Some keys map to specialised table classes; an unknown key gives null rather than
            // throwing.
            Assert.IsType<IAPTable>(TableManager.GetTable("#i_a_p"));
            Assert.IsType<FilterZhTwTable>(TableManager.GetTable("#filter_zh_tw"));
            Assert.Null(TableManager.GetTable("#no_such"));

            // Reset drops the cache, so the next access builds a new instance that holds the same
            // data.
            PBSettingsV3.Reset();
            Assert.NotSame(level, PBSettingsV3.Level);
            Assert.Equal(100, PBSettingsV3.Level[10].Value(2));

            // a host pointing Root at another Resources folder reads its tables after a reset
            var root = Resources.Root;
            // A Tables.json under the new root replaces level row 10, so its Value(2) now reads 7
            // instead of 100.
            Resources.Root = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(Resources.Root, "Tables.json"), "{ \"#level\": [[10, 0, 0, 0, 7]] }");
            PBSettingsV3.Reset();
            Assert.Equal(7, PBSettingsV3.Level[10].Value(2));
            Resources.Root = root;
            PBSettingsV3.Reset();
        }

        [Fact]
        public void NamesAndLinkedValuesThroughSubTables()
        {
            // A row without a name gives null, not an empty string, and a missing linked array
            // such as StoryBattles is also null.
            Assert.Equal("Clear the stage", PBSettingsV3.Star[1].Name);
            Assert.Null(PBSettingsV3.Star[2].Name);
            Assert.Equal("Red Stone", PBSettingsV3.Lightstone[1].Name);
            Assert.Null(PBSettingsV3.Lightstone[2].Name);
            Assert.Equal("Merit", PBSettingsV3.OfficePoint[1].Name);
            Assert.Equal("Gift Box", PBSettingsV3.PackageForm[1].Name);
            Assert.Equal("Speed Stone", PBSettingsV3.ItemUp[2].Name);
            Assert.Equal("Rookie League", PBSettingsV3.League[1].Name);
            Assert.Equal("Aria", PBSettingsV3.Card[101].Name);
            Assert.Null(PBSettingsV3.Card[102].StoryBattles);
            Assert.Equal("Badge", PBSettingsV3.OfficeMall[1].Name);
            // Costs are read by slot; slot 3 of this mall row has type 0.
            Assert.Equal(100, PBSettingsV3.OfficeMall[1].CostQuantity(1));
            Assert.Equal(0, PBSettingsV3.OfficeMall[1].CostType(3));
            Assert.Equal("Starter Pack", PBSettingsV3.Mall[1].Name);
            // CurrencyName is resolved through a linked table, so two mall rows name different
            // currencies.
            Assert.Equal("Gold", PBSettingsV3.Mall[1].CurrencyName);
            Assert.Equal("Arena Token", PBSettingsV3.Mall[2].CurrencyName);

            var inst = PBSettingsV3.LeagueInstance;
            Assert.Equal("Dragon Lair", inst[1].Name);
            Assert.Equal(11, (int)inst[1].BattleSet[1]);
            Assert.Null(inst[2].Name);
            Assert.Null(inst[2].BattleSet);
            // ListSub is keyed by sub row id; row 11 has no attribute, star condition or team
            // text, and each of these reads as null.
            var sub = inst.ListSub[10];
            Assert.Equal("Normal", sub.Degree);
            Assert.Equal(2, (int)sub.Attribute[1]);
            Assert.Equal(30, (int)sub.StarCondition[1]);
            Assert.Equal(3, (int)sub.TeamCondition[0]);
            Assert.Equal(3, (int)sub.Event[0]);
            Assert.Equal("Three cards of one kind", sub.TeamCustomStr);
            Assert.Equal("Clear Normal first", sub.LockCustomStr);
            var none = inst.ListSub[11];
            Assert.Null(none.Attribute);
            Assert.Null(none.StarCondition);
            Assert.Null(none.TeamCustomStr);
            Assert.Equal("Go to the arena", PBSettingsV3.Level.LevelUnlock[1].GotoTalk);
            Assert.Null(PBSettingsV3.Level.LevelUnlock[2].GotoTalk);
        }

        [Fact]
        public void LevelTableGivesLevelsAndExp()
        {
            var level = PBSettingsV3.Level;
            // Level 2 starts at 100 exp, so 99 stays at 1 and 120 gives 2, and any exp past the
            // table caps at level 5. With a third argument of 3, 50 exp gives 3; with 7, the
            // result is clamped to 5.
            Assert.Equal(1, level.GetLevelByExp(1, 99));
            Assert.Equal(2, level.GetLevelByExp(1, 100));
            Assert.Equal(2, level.GetLevelByExp(1, 120));
            Assert.Equal(5, level.GetLevelByExp(1, 99999));
            Assert.Equal(3, level.GetLevelByExp(1, 50, 3));
            Assert.Equal(5, level.GetLevelByExp(1, 0, 7));
            Assert.Equal(250, level.GetExp(1, 3));
            // A type or level out of range gives -1. GetLevelAToBExp(1, 2, 3) is 150, which is 250
            // at level 3 less the 100 that reaches level 2; a bad type there gives 0.
            Assert.Equal(-1, level.GetExp(0, 3));
            Assert.Equal(-1, level.GetExp(11, 3));
            Assert.Equal(-1, level.GetExp(1, 6));
            Assert.Equal(150, level.GetLevelAToBExp(1, 2, 3));
            Assert.Equal(0, level.GetLevelAToBExp(11, 2, 3));
            Assert.Equal(300, level.GetUserExp(3));
            // User exp stays at the last level's 1000 from level 5 up, while GetUserMaxFriend
            // gives -1 past the table.
            Assert.Equal(1000, level.GetUserExp(5));
            Assert.Equal(1000, level.GetUserExp(9));
            Assert.Equal(24, level.GetUserStamina(3));
            Assert.Equal(-1, level.GetUserMaxFriend(9));
            Assert.Equal(30, level.GetArmyChipByLvStep(2, 2));
            Assert.Equal(-1, level.GetArmyChipByLvStep(4, 2));
            Assert.Equal(-1, level.GetArmyChipByLvStep(1, 0));
            Assert.Equal(1.25f, level.GetEnhanceCostRatio(3), 3);

            var unlock = level.LevelUnlock;
            // TryGetUnLockId returns 0 when no unlock row matches the level. GetTalks groups lines
            // by talk, and a row without talks gives an empty list.
            Assert.Equal(2, unlock.TryGetUnLockId(5));
            Assert.Equal(0, unlock.TryGetUnLockId(4));
            var talks = unlock[1].GetTalks();
            Assert.Equal(new[] { "Welcome, commander.", "The arena is open now." }, talks[0]);
            Assert.Equal(new[] { "Win three fights there." }, talks[1]);
            Assert.Empty(unlock[2].GetTalks());
        }

        [Fact]
        public void SlotsRewardsAndContainers()
        {
            // Unknown set ids give empty lists, not null.
            Assert.Equal(new[] { 101, 102, 103 }, PBSettingsV3.CardForm.GetCards(1));
            Assert.Equal(new[] { 104 }, PBSettingsV3.CardForm.GetCards(2));
            Assert.Empty(PBSettingsV3.CardForm.GetCards(9));
            Assert.Equal(new[] { 1, 2 }, PBSettingsV3.ItemUp.Set.GetItemUps(1));
            Assert.Equal(new[] { 2 }, PBSettingsV3.ItemUp.Set.GetItemUps(2));
            Assert.Empty(PBSettingsV3.ItemUp.Set.GetItemUps(9));

            var pack = PBSettingsV3.PackageForm[1];
            // GetRes is indexed by slot and gives null past the filled slots.
            Assert.Equal(2, (int)pack.GetRes(2)[1]);
            Assert.Null(pack.GetRes(3));
            Assert.Null(pack.GetRes(7));
            var day = PBSettingsV3.LoginReward.Sub[PBSettingsV3.LoginReward[1].SubId];
            Assert.Equal(10, (int)day.GetDayReward(2)[1]);
            Assert.Null(day.GetDayReward(4));

            // Reward row 1 expands into typed items with counts and resource names and row 2 into
            // none, but an id past the table throws IndexOutOfRangeException.
            var items = PBSettingsV3.LeagueInstance.Reward.GetResoureItemsById(1);
            Assert.Equal(new[] { ResourceItemType.GOLD, ResourceItemType.ITEM_UP }, items.Select(i => i.ResourceType));
            Assert.Equal(new[] { 500, 3 }, items.Select(i => i.Count));
            Assert.Equal(new[] { "Gold", "Power Stone" }, items.Select(i => i.ResourceName));
            // AddSmallCardObj builds a card under the given parent, with Name and Count text
            // children showing the item.
            var card = items[1].AddSmallCardObj(new UnityEngine.GameObject("parent"));
            Assert.Equal("Power Stone", card.transform.Find("Name").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("3", card.transform.Find("Count").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Empty(PBSettingsV3.LeagueInstance.Reward.GetResoureItemsById(2));
            Assert.Throws<IndexOutOfRangeException>(() => PBSettingsV3.LeagueInstance.Reward.GetResoureItemsById(9));

            var battle2 = PBSettingsV3.Battle2;
            Assert.Equal(1, battle2.Battle[1].StepNum);
            Assert.Equal(1, battle2.Step[1].Monster1);
            Assert.Equal(0, battle2.Step[1].Monster2);
            Assert.Equal(2001, battle2.MonsterForm[1].Items1);
            Assert.Equal(101, battle2.Monster[2001].KindRefId);
            // As an ITable, Battle2 is a container: its indexer returns the shared NullableRow,
            // whose fields are null, and AddRow is refused.
            ITable container = battle2;
            Assert.Same(NullableRow.Instance, container[1]);
            Assert.Null(container[1]["id"]);
            Assert.Throws<NotSupportedException>(() => container.AddRow(null));
            // A stage name comes from passing a row's StageNameId into the String sub-table; as a
            // container, PlotReview refuses ContainsRow.
            var plot = PBSettingsV3.PlotReview;
            Assert.Equal("The Gate", plot.String[plot.MainStoryVerse[1].StageNameId].Msg);
            Assert.True(plot.MainStoryVerse[1].IsTrueStages);
            Assert.Equal(1, plot.MainStoryChapter[1].ChapterNameId);
            Assert.Equal(101, plot.HeroStage[1].HeroId);
            Assert.Throws<NotSupportedException>(() => ((ITable)plot).ContainsRow(1));
        }
    }
}
