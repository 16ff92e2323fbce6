/*
 * Defines the item_up configuration tables and resolves their cross-references when they are read.
 * A main-table row holds a name id, and its text comes from the string table. A set-table row
 * lists item-up ids in numbered columns, which GetItemUps gathers into a list. Both sub-tables are
 * fetched from TableManager by key on first access and then kept in a field.
 */
using System;
using System.Collections.Generic;
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
    
public class ItemUpTable : TableBase<ItemUpTable.Row>
{


    /*--------------------------item_up*/

    private	ItemUpTable.SetTable _set;
    public ItemUpTable.SetTable Set
    {
        // The sub-table is loaded once and cached. If TableManager returns null, nothing is cached
        // and the lookup repeats on every read. A non-null table of another type makes the cast
        // throw.
        get { return _set ?? (_set = (ItemUpTable.SetTable)TableManager.GetTable("#item_up#set")); }
    }

    private	ItemUpTable.StringTable _string;
    public ItemUpTable.StringTable String
    {
        get { return _string ?? (_string = (ItemUpTable.StringTable)TableManager.GetTable("#item_up#string")); }
    }

    /*------------------------------*/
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
                // Reads through the global PBSettingsV3.ItemUp rather than this instance's String
                // property, so that global must be loaded. A NameId with no string row yields null
                // instead of throwing.
                return PBSettingsV3.ItemUp.String[NameId] != null
                    ? PBSettingsV3.ItemUp.String[NameId].Msg
                    : null;
            }
        }


        [JsonName(2)]
        public int AbilityId
        {
            get;
            set;
        }

        [JsonName(3)]
        public int Star
        {
            get;
            set;
        }

        [JsonName(4)]
        public int Mete
        {
            get;
            set;
        }

    }


    /*------------------------------*/
    public class SetTable : TableBase<ItemUpTable.SetTable.Row>
    {
    
        /// <summary>
        /// Collects items_1, items_2, and so on from the row with this id, stopping at the first
        /// column that reads as missing. The ids must therefore be stored without gaps: items_1=5,
        /// items_2=7 and items_3 missing give [5, 7]. An unknown id gives an empty list. The loop
        /// has no fixed bound and ends only on a missing row or column.
        /// </summary>
        public IList<int> GetItemUps(int id)
        {
            var result = new List<int>();
            for(int i=0;;++i){
                if(this[id] == null){
                    break;
                }
                // -1 is the end marker, so a column that really stores -1 also ends the list, and
                // any later columns are skipped.
                if(this[id].ItemUpId(i + 1) == -1){
                    break;
                }
                result.Add(this[id].ItemUpId(i + 1));
            }
            return result;
        }
    
    
        /* item_up#set */
    
        public class Row : TableRowBase
        {

            [JsonName(0)]
            public override int Id
            {
                get;
                set;
            }

            [JsonName(1)]
            public string IconPath
            {
                get;
                set;
            }

            [JsonName(2)]
            public int Items1
            {
                get;
                set;
            }

            [JsonName(3)]
            public int Items2
            {
                get;
                set;
            }

            [JsonName(4)]
            public int Items3
            {
                get;
                set;
            }

            [JsonName(5)]
            public int Items4
            {
                get;
                set;
            }

            [JsonName(6)]
            public int Items5
            {
                get;
                set;
            }

            [JsonName(7)]
            public int Items6
            {
                get;
                set;
            }

            [JsonName(8)]
            public int Items7
            {
                get;
                set;
            }

            [JsonName(9)]
            public int Items8
            {
                get;
                set;
            }

            [JsonName(10)]
            public int Items9
            {
                get;
                set;
            }

            public int ItemUpId(int index)
            {
                // Looks the column up by its string key. A null result becomes -1, and any other
                // value is unboxed to int, which throws if the stored value is not a boxed int.
                var value = this["items_" + index];
                if(value == null){
                    return -1;
                }else{
                    return (int)value;
                }
            }
        }
    }


    /*------------------------------*/
    public class StringTable : TableBase<ItemUpTable.StringTable.Row>
    {
    
    
        /* item_up#string */
    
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

}


}
