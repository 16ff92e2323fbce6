using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Fixed game values by id (row 48 the player level cap, rows 2701 to 2710 the level cap of
    /// grades 1 to 10).
    /// </summary>
    public class FixedTable : TableBase<FixedTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public float Value { get; set; }
        }

        public int GetMaxBornLevel(int born)
        {
            return (int)this[2700 + born].Value;
        }
    }
}
