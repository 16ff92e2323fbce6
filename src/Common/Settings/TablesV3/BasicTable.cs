using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Basic resources by ResourceItemType id: their names and descriptions.
    /// </summary>
    public class BasicTable : TableBase<BasicTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public string CnName { get; set; }

            [JsonName(2)]
            public string Msg { get; set; }
        }
    }
}
