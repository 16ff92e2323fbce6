/*
 * Models the league_instance configuration: a main table of instances, a list_sub table of
 * entries, and lookup tables that hold either text (Msg) or raw Json (Value). Rows store integer
 * ids. JsonIgnore properties turn each id into the referenced text or Json through the global
 * PBSettingsV3.LeagueInstance, or PBSettingsV3.League for degree text, and return null when the
 * target row is absent. Sub-tables are loaded from TableManager by key on first access and cached.
 * RewardTable turns a reward row's gift columns into resource items.
 */
using System;
using System.Collections.Generic;
using Common.Resource;
using Engine.TableV3;
using Newtonsoft.Json;


namespace Common.Settings.TablesV3
{
    
public class LeagueInstanceTable : TableBase<LeagueInstanceTable.Row>
{
    private LeagueInstanceTable.StringInstanceTable _stringInstance;
    public LeagueInstanceTable.StringInstanceTable StringInstance
    {
        // Every sub-table property below follows the same pattern: load by key once, then reuse
        // the field. A null from TableManager is not cached, so a missing table is looked up again
        // on each access. A table of the wrong type makes the cast throw.
        get { return _stringInstance ?? (_stringInstance = (LeagueInstanceTable.StringInstanceTable)TableManager.GetTable("#league_instance#string_instance")); }
    }

    private LeagueInstanceTable.ListTable _list;
    public LeagueInstanceTable.ListTable List
    {
        get { return _list ?? (_list = (LeagueInstanceTable.ListTable)TableManager.GetTable("#league_instance#list")); }
    }

    private LeagueInstanceTable.ListSubTable _listSub;
    public LeagueInstanceTable.ListSubTable ListSub
    {
        get { return _listSub ?? (_listSub = (LeagueInstanceTable.ListSubTable)TableManager.GetTable("#league_instance#list_sub")); }
    }

    private LeagueInstanceTable.TeamConditionTable _teamCondition;
    public LeagueInstanceTable.TeamConditionTable TeamCondition
    {
        get { return _teamCondition ?? (_teamCondition = (LeagueInstanceTable.TeamConditionTable)TableManager.GetTable("#league_instance#team_condition")); }
    }

    private LeagueInstanceTable.AttributeTable _attribute;
    public LeagueInstanceTable.AttributeTable Attribute
    {
        get { return _attribute ?? (_attribute = (LeagueInstanceTable.AttributeTable)TableManager.GetTable("#league_instance#attribute")); }
    }

    private LeagueInstanceTable.EventTable _event;
    public LeagueInstanceTable.EventTable Event
    {
        get { return _event ?? (_event = (LeagueInstanceTable.EventTable)TableManager.GetTable("#league_instance#event")); }
    }

    private LeagueInstanceTable.StarConditionTable _starCondition;
    public LeagueInstanceTable.StarConditionTable StarCondition
    {
        get { return _starCondition ?? (_starCondition = (LeagueInstanceTable.StarConditionTable)TableManager.GetTable("#league_instance#star_condition")); }
    }

    private LeagueInstanceTable.StringCustomTable _stringCustom;
    public LeagueInstanceTable.StringCustomTable StringCustom
    {
        get { return _stringCustom ?? (_stringCustom = (LeagueInstanceTable.StringCustomTable)TableManager.GetTable("#league_instance#string_custom")); }
    }

    private LeagueInstanceTable.RewardTable _reward;
    public LeagueInstanceTable.RewardTable Reward
    {
        get { return _reward ?? (_reward = (LeagueInstanceTable.RewardTable)TableManager.GetTable("#league_instance#reward")); }
    }

    public class Row : TableRowBase
    {

        [JsonName(0)]
        public override int Id
        {
            get;
            set;
        }

        [JsonName(1)]
        public int NameId
        {
            get;
            set;
        }

        [JsonIgnore]
        public string Name
        {
            get 
            {
                // Resolves through the global PBSettingsV3 rather than this instance's
                // StringInstance property. An id with no string row gives null.
                return PBSettingsV3.LeagueInstance.StringInstance[NameId] != null
                    ? PBSettingsV3.LeagueInstance.StringInstance[NameId].Msg
                    : null;
            }
        }

        [JsonName(2)]
        public int BossId
        {
            get;
            set;
        }

        [JsonName(3)]
        public int BattleSetId
        {
            get;
            set;
        }
        [JsonIgnore]
        
        public Json BattleSet
        {
            get 
            {
                // Returns the list row's raw Json Value without interpreting it, so callers decide
                // its shape. A BattleSetId with no list row gives null.
                return PBSettingsV3.LeagueInstance.List[BattleSetId] != null
                    ? PBSettingsV3.LeagueInstance.List[BattleSetId].Value
                    : null;
            }
        }
    }


    public class StringInstanceTable : TableBase<LeagueInstanceTable.StringInstanceTable.Row>
    {


        /* league_instance#string_instance */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public string Msg
            {
                get;
                set;
            }

        }

    }


    public class ListTable : TableBase<LeagueInstanceTable.ListTable.Row>
    {


        /* league_instance#list */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Value
            {
                get;
                set;
            }

        }

    }


    /// <summary>
    /// list_sub rows keep only ids. Each JsonIgnore property beside an id resolves it at read time,
    /// so the result reflects whatever tables PBSettingsV3 holds at that moment, and nothing is
    /// cached per row.
    /// </summary>
    public class ListSubTable : TableBase<LeagueInstanceTable.ListSubTable.Row>
    {


        /* league_instance#list_sub */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public int AttributeId
            {
                get;
                set;
            }

            [JsonIgnore]
            public Json Attribute
            {
                get 
                {
                    return PBSettingsV3.LeagueInstance.Attribute[AttributeId] != null
                        ? PBSettingsV3.LeagueInstance.Attribute[AttributeId].Value
                        : null;
                }
            }

            [JsonName(2)]
            public int DegreeId
            {
                get;
                set;
            }

            [JsonIgnore]
            public string Degree
            {
                get 
                {
                    // Unlike the other lookups here, degree text comes from the League string
                    // table, not from StringInstance or StringCustom, so DegreeId must be an id in
                    // that table.
                    return PBSettingsV3.League.String[DegreeId] != null
                        ? PBSettingsV3.League.String[DegreeId].Msg
                        : null;
                }
            }

            [JsonName(3)]
            public int BattleId
            {
                get;
                set;
            }

            [JsonName(4)]
            public int OpenCond
            {
                get;
                set;
            }

            [JsonName(5)]
            public int StarConditionId
            {
                get;
                set;
            }

            [JsonIgnore]
            public Json StarCondition
            {
                get 
                {
                    // StarCondition, TeamCondition, Event and Attribute all work alike: they
                    // return the target row's Json Value, or null when the id has no row.
                    return PBSettingsV3.LeagueInstance.StarCondition[StarConditionId] != null
                        ? PBSettingsV3.LeagueInstance.StarCondition[StarConditionId].Value
                        : null;
                }
            }

            [JsonName(6)]
            public int TeamConditionId
            {
                get;
                set;
            }

            [JsonIgnore]
            public Json TeamCondition
            {
                get 
                {
                    return PBSettingsV3.LeagueInstance.TeamCondition[TeamConditionId] != null
                        ? PBSettingsV3.LeagueInstance.TeamCondition[TeamConditionId].Value
                        : null;
                }
            }

            [JsonName(7)]
            public int TeamCustomStrId
            {
                get;
                set;
            }

            [JsonIgnore]
            public string TeamCustomStr
            {
                get 
                {
                    // TeamCustomStr and LockCustomStr both read StringCustom, so their ids share
                    // one id space.
                    return PBSettingsV3.LeagueInstance.StringCustom[TeamCustomStrId] != null
                        ? PBSettingsV3.LeagueInstance.StringCustom[TeamCustomStrId].Msg
                        : null;
                }
            }

            [JsonName(8)]
            public int BattleBgId
            {
                get;
                set;
            }

            [JsonName(9)]
            public int StepMusic
            {
                get;
                set;
            }

            [JsonName(10)]
            public int BossMusic
            {
                get;
                set;
            }

            [JsonName(11)]
            public int EventId
            {
                get;
                set;
            }

            [JsonIgnore]
            public Json Event
            {
                get 
                {
                    return PBSettingsV3.LeagueInstance.Event[EventId] != null
                        ? PBSettingsV3.LeagueInstance.Event[EventId].Value
                        : null;
                }
            }

            /// <summary>
            /// RewardId has no resolving property. Pass it to RewardTable.GetResoureItemsById to
            /// turn it into resource items.
            /// </summary>
            [JsonName(12)]
            public int RewardId
            {
                get;
                set;
            }
            

            [JsonName(13)]
            public int LockCustomStrId
            {
                get;
                set;
            }

            [JsonIgnore]
            public string LockCustomStr
            {
                get 
                {
                    return PBSettingsV3.LeagueInstance.StringCustom[LockCustomStrId] != null
                        ? PBSettingsV3.LeagueInstance.StringCustom[LockCustomStrId].Msg
                        : null;
                }
            }

        }

    }


    public class TeamConditionTable : TableBase<LeagueInstanceTable.TeamConditionTable.Row>
    {


        /* league_instance#team_condition */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Value
            {
                get;
                set;
            }

        }

    }


    public class AttributeTable : TableBase<LeagueInstanceTable.AttributeTable.Row>
    {


        /* league_instance#attribute */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Value
            {
                get;
                set;
            }

        }

    }


    public class EventTable : TableBase<LeagueInstanceTable.EventTable.Row>
    {


        /* league_instance#event */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Value
            {
                get;
                set;
            }

        }

    }


    public class StarConditionTable : TableBase<LeagueInstanceTable.StarConditionTable.Row>
    {


        /* league_instance#star_condition */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Value
            {
                get;
                set;
            }

        }

    }


    public class StringCustomTable : TableBase<LeagueInstanceTable.StringCustomTable.Row>
    {


        /* league_instance#string_custom */

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public string Msg
            {
                get;
                set;
            }

        }

    }


    public class RewardTable : TableBase<LeagueInstanceTable.RewardTable.Row>
    {
    
        /// <summary>
        /// Builds the resource items for one reward row by reading its gift columns in order and
        /// converting each through PBResource.GetResoureItemFromPackage.
        /// </summary>
        public IResourceItem[] GetResoureItemsById(int rewardId)
        {
            // Reads through the global PBSettingsV3.LeagueInstance.Reward, not this instance.
            var r = PBSettingsV3.LeagueInstance.Reward[rewardId];
            // An unknown id throws IndexOutOfRangeException with the id in its message, rather
            // than returning an empty array.
            if(r == null)
                throw new IndexOutOfRangeException("聯盟副本難度獎勵表沒有對應[id=" + rewardId + "]的欄位");
                
            var items = new List<IResourceItem>();
            // Reads gift1 to gift6 in order and stops at the first missing column, so at most six
            // items come back and any gift after a gap is ignored. For example, gift1 and gift3
            // set with gift2 missing yields only gift1's item.
            for(int i=1;i<=6;++i){
                var gift = r.GetRes(i);
                if(gift != null){
                    // Element 0 is cast to ResourceItemType. Element 2 (ri) is passed as the
                    // second argument and element 1 (rv) as the third, so the order in the package
                    // call is not the stored order: a gift [3, 100, 7] becomes
                    // GetResoureItemFromPackage((ResourceItemType)3, 7, 100).
                    int rt = (int)gift[0];
                    int rv = (int)gift[1];
                    int ri = (int)gift[2];
                    items.Add(PBResource.GetResoureItemFromPackage((ResourceItemType)rt, ri, rv));
                }else{
                    break;
                }
            }
            return items.ToArray();
        }
        /* league_instance#reward */

        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public Json Gift1
            {
                get;
                set;
            }

            [JsonName(2)]
            public Json Gift2
            {
                get;
                set;
            }

            [JsonName(3)]
            public Json Gift3
            {
                get;
                set;
            }

            [JsonName(4)]
            public Json Gift4
            {
                get;
                set;
            }

            [JsonName(5)]
            public Json Gift5
            {
                get;
                set;
            }

            [JsonName(6)]
            public Json Gift6
            {
                get;
                set;
            }
            public Json GetRes(int index)
            {
                // Column keys are the lowercase strings gift1 to gift6, matched by name. A null
                // stays null, and any other value is cast to Json, which throws if the stored
                // value is of another type.
                var value = this["gift" + index];
                if(value == null){
                    return null;
                }else{
                    return (Json)value;
                }
            }
        }
    }
}



}
