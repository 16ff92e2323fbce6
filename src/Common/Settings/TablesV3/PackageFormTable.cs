/*
 * Defines a package form table whose rows carry a name id and six gift columns stored as Json
 * values. Row names resolve through a string sub-table reached via the shared
 * PBSettingsV3.PackageForm instance. That sub-table is loaded lazily from the table manager by key
 * and cached on first access.
 */
namespace Common.Settings.TablesV3
{
    public class PackageFormTable : Engine.TableV3.TableBase<PackageFormTable.Row>
    {
        public class Row : Engine.TableV3.TableRowBase
        {
            [Common.Settings.JsonName(0)]
            public override int Id { get; set; }
            [Common.Settings.JsonName(1)]
            public int NameId { get; set; }
            [Newtonsoft.Json.JsonIgnore]
	        public string Name { get { if (PBSettingsV3.PackageForm.StringPackageForm[NameId] == null) return null; return PBSettingsV3.PackageForm.StringPackageForm[NameId].Msg; }}
            [Common.Settings.JsonName(2)]
            public Json Gift1 { get; set; }
            [Common.Settings.JsonName(3)]
            public Json Gift2 { get; set; }
            [Common.Settings.JsonName(4)]
            public Json Gift3 { get; set; }
            [Common.Settings.JsonName(5)]
            public Json Gift4 { get; set; }
            [Common.Settings.JsonName(6)]
            public Json Gift5 { get; set; }
            [Common.Settings.JsonName(7)]
            public Json Gift6 { get; set; }
            /// <summary>
            /// Reads a gift through a composed key, so GetRes(4) asks the row indexer for "Gift4";
            /// null stays null and anything else is cast to Json. An index outside 1 to 6 is passed
            /// through unchecked.
            /// </summary>
            public Json GetRes(int index) { var v = this["Gift" + index]; return v == null ? null : (Json)v; } 
        }

        public class StringPackageFormTable : Engine.TableV3.TableBase<StringPackageFormTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public string Msg { get; set; }
            }
        }

        private PackageFormTable.StringPackageFormTable _stringPackageForm = null;
        public PackageFormTable.StringPackageFormTable StringPackageForm
        {
            get { return (_stringPackageForm ?? (_stringPackageForm = (PackageFormTable.StringPackageFormTable)Engine.TableV3.TableManager.GetTable("#package_form#string_package_form"))); }
        }
    }
}
