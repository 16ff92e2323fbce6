/*
 * Declares a table whose rows hold an id from data column 0 and a file name from column 1.
 */
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class TimelineTable : TableBase<TimelineTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public string FileName { get; set; }
        }
    }
}
