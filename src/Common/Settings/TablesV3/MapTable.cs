using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class MapTable : TableBase<MapTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            /// <summary>
            /// Story ids played when the map is found and finished; 0 means none.
            /// </summary>
            [JsonName(1)]
            public int StoryStart { get; set; }

            [JsonName(2)]
            public int StoryEnd { get; set; }
        }
    }
}
