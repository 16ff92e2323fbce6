/*
 * Battle table whose rows declare only an Id. It holds two nested tables, floors and buffers, and
 * each is fetched from TableManager under its own key on first use and then kept in a field. Every
 * column maps to the property marked with its JsonName index.
 */
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class BattleTable : TableBase<BattleTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
        }

        /// <summary>
        /// Map floors: Put lets a unit be put down on the floor; TreadSkill is a DefS id, 0 for none.
        /// </summary>
        public class FloorTable : TableBase<FloorTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }
                [JsonName(1)]
                public string Name { get; set; }
                [JsonName(2)]
                public string Msg { get; set; }
                [JsonName(3)]
                public int PicIndex { get; set; }
                [JsonName(4)]
                public int PicVer { get; set; }
                [JsonName(5)]
                public bool Put { get; set; }
                [JsonName(6)]
                public int Group { get; set; }
                [JsonName(7)]
                public int TreadSkill { get; set; }
            }
        }

        /// <summary>
        /// Buffer rows pair a Battle.Data.BufferKind from column 1 with a BufferType from column 2.
        /// </summary>
        public class BufferTable : TableBase<BufferTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }
                [JsonName(1)]
                public Battle.Data.BufferKind Kind { get; set; }
                [JsonName(2)]
                public BufferType Type { get; set; }
            }
        }

        /// <summary>
        /// Set on the first read of Floor. The as cast yields null when GetTable gives nothing that
        /// is a FloorTable; the field then stays null and is fetched again on the next read.
        /// </summary>
        private FloorTable _floor;
        public FloorTable Floor { get { return _floor ?? (_floor = TableManager.GetTable("#battle#floor") as FloorTable); } }

        /// <summary>
        /// Same lazy fetch as Floor, under the buffer key.
        /// </summary>
        private BufferTable _buffer;
        public BufferTable Buffer { get { return _buffer ?? (_buffer = TableManager.GetTable("#battle#buffer") as BufferTable); } }
    }
}
