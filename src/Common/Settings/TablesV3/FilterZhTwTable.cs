using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class FilterZhTwTable : TableBase<FilterZhTwTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public string Word { get; set; }
        }

        /// <summary>
        /// True when the text holds one of the table's words, in any letter case.
        /// </summary>
        public bool checkDirtyWord(string text)
        {
            foreach (var row in Rows)
            {
                if (text.IndexOf(row.Word, System.StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
