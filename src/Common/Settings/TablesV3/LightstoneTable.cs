/*
 * Describes a settings table whose rows hold an Id and a NameId, with a nested table of message
 * strings keyed by Id. A row's display text comes from looking up its NameId in that string table,
 * which TableManager supplies on first use and which is then cached.
 */
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
    public class LightstoneTable : TableBase<LightstoneTable.Row>
    {
        private LightstoneTable.StringLightstoneTable _stringLightstone = null;

        public LightstoneTable.StringLightstoneTable StringLightstone
        {
            get
            {
                // The result is kept in the field, so TableManager is only asked again while the
                // stored value is still null.
                return this._stringLightstone = this._stringLightstone ?? (LightstoneTable.StringLightstoneTable)TableManager.GetTable("#lightstone#string_lightstone");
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
                    // Yields null when the string table returns no row for NameId.
                    return PBSettingsV3.Lightstone.StringLightstone[this.NameId] != null ? PBSettingsV3.Lightstone.StringLightstone[this.NameId].Msg : null;
                }
            }
        }

        public class StringLightstoneTable : TableBase<LightstoneTable.StringLightstoneTable.Row>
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
