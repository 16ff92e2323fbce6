/*
 * Describes an office point table whose rows hold an id and a name id. The display text is
 * resolved through a nested string table, which is fetched once from the table manager by key and
 * then cached.
 */
namespace Common.Settings.TablesV3
{
    public class OfficePointTable : Engine.TableV3.TableBase<OfficePointTable.Row>
    {
        public class Row : Engine.TableV3.TableRowBase
        {
            [Common.Settings.JsonName(0)]
            public override int Id { get; set; }
            [Common.Settings.JsonName(1)]
            public int NameId { get; set; }
            [Newtonsoft.Json.JsonIgnore]
	        public string Name { get { if (PBSettingsV3.OfficePoint.StringOfficePoint[NameId] == null) return null; return PBSettingsV3.OfficePoint.StringOfficePoint[NameId].Msg; }}
        }

        public class StringOfficePointTable : Engine.TableV3.TableBase<StringOfficePointTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public string Msg { get; set; }
            }
        }

        private OfficePointTable.StringOfficePointTable _stringOfficePoint = null;
        public OfficePointTable.StringOfficePointTable StringOfficePoint
        {
            // A null from GetTable is not cached, so a missing table is looked up again on each
            // access.
            get { return (_stringOfficePoint ?? (_stringOfficePoint = (OfficePointTable.StringOfficePointTable)Engine.TableV3.TableManager.GetTable("#office_point#string_office_point"))); }
        }
    }
}
