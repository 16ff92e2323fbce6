/*
 * Hero card table with a string sub-table that is fetched lazily. A row's Name resolves its NameId
 * through that sub-table on every read and returns null when the lookup yields null.
 */
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Hero cards; the names live in the string sub-table, linked by NameId.
    /// </summary>
    public class CardTable : TableBase<CardTable.Row>
    {
        /// <summary>
        /// Cached on the first read of String. The direct cast throws InvalidCastException if the
        /// key holds a table of another type; a null result casts to null and is fetched again next
        /// time.
        /// </summary>
        private CardTable.StringTable _string = null;

        public CardTable.StringTable String
        {
            get { return _string ?? (_string = (CardTable.StringTable)TableManager.GetTable("#card#string")); }
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public int NameId { get; set; }

            /// <summary>
            /// Newtonsoft's JsonIgnore keeps this computed property out of Json serialization. It
            /// reads through the global PBSettingsV3.Card and looks NameId up twice.
            /// </summary>
            [JsonIgnore]
            public string Name
            {
                get { return PBSettingsV3.Card.String[NameId] != null ? PBSettingsV3.Card.String[NameId].Msg : null; }
            }

            /// <summary>
            /// Battle ids of the hero's story; null when the hero has none.
            /// </summary>
            [JsonName(2)]
            public Json StoryBattles { get; set; }

            [JsonName(3)]
            public int Star { get; set; }

            [JsonName(4)]
            public int Jigsaw { get; set; }
        }

        public class StringTable : TableBase<CardTable.StringTable.Row>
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
}
