using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Story lines: the lines of one story share its Group id, in row order. A battle's stories
    /// name the battle and their StoryProgressType (start, battle, end).
    /// </summary>
    public class DialogueTable : TableBase<DialogueTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public int Group { get; set; }

            [JsonName(2)]
            public int BattleId { get; set; }

            [JsonName(3)]
            public int Progress { get; set; }

            [JsonName(4)]
            public string Name { get; set; }

            [JsonName(5)]
            public string Msg { get; set; }
        }
    }
}
