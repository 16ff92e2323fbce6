using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class ConsumablesTable : TableBase<ConsumablesTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            /// <summary>
            /// What the consumable gives: [type, value, id] entries.
            /// </summary>
            [JsonName(1)]
            public Json Items { get; set; }
        }
    }
}
