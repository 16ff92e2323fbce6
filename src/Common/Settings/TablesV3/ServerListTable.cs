/*
 * Server list table whose rows declare only an Id, filled from column 0.
 */
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class ServerListTable : TableBase<ServerListTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
        }
    }
}
