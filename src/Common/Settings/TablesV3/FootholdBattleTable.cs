/*
 * Foothold battle table whose rows declare only an Id. Its list sub-table is fetched from
 * TableManager on the first read of List and kept afterwards. List rows hold each foothold's sub
 * foothold ids as Json.
 */
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class FootholdBattleTable : TableBase<FootholdBattleTable.Row>
    {
        /// <summary>
        /// Cached by List. The direct cast throws if the key holds a table of another type, and a
        /// null result is fetched again on the next read.
        /// </summary>
        private FootholdBattleTable.ListTable _list = null;

        public FootholdBattleTable.ListTable List
        {
            get { return _list ?? (_list = (FootholdBattleTable.ListTable)TableManager.GetTable("#foothold_battle#list")); }
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
        }

        public class ListTable : TableBase<FootholdBattleTable.ListTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                /// <summary>
                /// The sub foothold ids of a foothold, first one first.
                /// </summary>
                [JsonName(1)]
                public Json BattleSet { get; set; }
            }
        }
    }
}
