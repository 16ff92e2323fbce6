using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// The shared text rows the screens show.
    /// </summary>
    public class StringTable : TableBase<StringTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public string Msg { get; set; }
        }
    }
}
