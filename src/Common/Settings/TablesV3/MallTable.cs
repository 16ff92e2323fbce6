/*
 * Describes the mall settings table plus four nested tables for points, steps, boxes and strings.
 * Each nested table is reached through a property that fetches it from TableManager on first read
 * and caches it in a private field. A mall row resolves its display name through the string table
 * via PBSettingsV3.Mall, and its currency name through either the token table or the basic table
 * depending on CurrencyId. The nested tables are plain data whose rows hold ids, flags, counts and
 * Json payloads.
 */
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
    public class MallTable : TableBase<MallTable.Row>
    {
        /// <summary>
        /// Each field stays null until its property is read; the property stores whatever
        /// TableManager returns, so only a non-null result stops further lookups.
        /// </summary>
        private MallTable.PointTable _point = null;
        private MallTable.StepTable _step = null;
        private MallTable.BoxTable _box = null;
        private MallTable.StringTable _string = null;

        public MallTable.PointTable Point
        {
            get
            {
                return this._point = this._point ?? (MallTable.PointTable)TableManager.GetTable("#mall#point");
            }
        }

        public MallTable.StepTable Step
        {
            get
            {
                return this._step = this._step ?? (MallTable.StepTable)TableManager.GetTable("#mall#step");
            }
        }

        public MallTable.BoxTable Box
        {
            get
            {
                return this._box = this._box ?? (MallTable.BoxTable)TableManager.GetTable("#mall#box");
            }
        }

        public MallTable.StringTable String
        {
            get
            {
                return this._string = this._string ?? (MallTable.StringTable)TableManager.GetTable("#mall#string");
            }
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public int NameId { get; set; }

            [JsonIgnore]
            public string Name
            {
                get
                {
                    // Returns null instead of failing when the string table yields no row for
                    // NameId; it reads the string table's Name column, not Description.
                    return PBSettingsV3.Mall.String[this.NameId] != null ? PBSettingsV3.Mall.String[this.NameId].Name : null;
                }
            }

            [JsonName(2)]
            public int PackType { get; set; }

            [JsonName(3)]
            public int Limit { get; set; }

            [JsonName(4)]
            public int CurrencyId { get; set; }

            [JsonName(5)]
            public int CurrencySub { get; set; }

            [JsonName(6)]
            public int Money { get; set; }

            [JsonName(7)]
            public int MoneyTen { get; set; }

            [JsonName(8)]
            public int Items { get; set; }

            [JsonName(9)]
            public bool Plus { get; set; }

            [JsonName(10)]
            public string UpTime { get; set; }

            [JsonName(11)]
            public string DownTime { get; set; }

            [JsonName(12)]
            public string DiscountMsg { get; set; }

            [JsonName(13)]
            public string BannerPic { get; set; }

            [JsonName(14)]
            public string TitlePic { get; set; }

            [JsonName(15)]
            public int Version { get; set; }

            [JsonName(16)]
            public bool Ask { get; set; }

            /// <summary>
            /// Casting the raw int never throws, so a CurrencyId with no matching ResourceItemType
            /// member still produces a value, and that value differs from TOKEN.
            /// </summary>
            public ResourceItemType Currency
            {
                get
                {
                    return (ResourceItemType)this.CurrencyId;
                }
            }

            /// <summary>
            /// For token currency the sub id picks the row in the token table, because CurrencyId
            /// then only says the currency is a token. Every other currency is looked up in the
            /// basic table by CurrencyId and reports its CnName. For example, CurrencyId equal to
            /// TOKEN with CurrencySub 3 reads Token row 3.
            /// </summary>
            public string CurrencyName
            {
                get
                {
                    if (this.Currency == ResourceItemType.TOKEN)
                        return PBSettingsV3.Token[this.CurrencySub].Name;
                    return PBSettingsV3.Basic[this.CurrencyId].CnName;
                }
            }
        }

        /// <summary>
        /// Point1 and Point10 are separate Json payloads next to a CanCycle flag, while Item is a
        /// plain string rather than Json.
        /// </summary>
        public class PointTable : TableBase<MallTable.PointTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public bool CanCycle { get; set; }

                [JsonName(2)]
                public Json Point1 { get; set; }

                [JsonName(3)]
                public Json Point10 { get; set; }

                [JsonName(4)]
                public string Item { get; set; }
            }
        }

        public class StepTable : TableBase<MallTable.StepTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public Json Item { get; set; }
            }
        }

        /// <summary>
        /// Box rows pair a BonusNum count with a Json item payload.
        /// </summary>
        public class BoxTable : TableBase<MallTable.BoxTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public int BonusNum { get; set; }

                [JsonName(2)]
                public Json Item { get; set; }
            }
        }

        public class StringTable : TableBase<MallTable.StringTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public string Name { get; set; }

                [JsonName(2)]
                public string Description { get; set; }
            }
        }
    }
}
