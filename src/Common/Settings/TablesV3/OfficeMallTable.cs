/*
 * Defines an office mall table whose rows hold a name id, three cost slots and one obtain entry,
 * along with four companion sub-tables for strings, fixed types, conditions and skills. A row's
 * display name comes from the string sub-table, reached through the shared PBSettingsV3.OfficeMall
 * instance. The numbered cost accessors read a slot through a key built at call time rather than
 * through the fixed properties. Each sub-table is fetched from the table manager by a fixed key on
 * first access and cached, so those keys must already be registered before any read.
 */
namespace Common.Settings.TablesV3
{
    /// <summary>
    /// The outer table holds the main rows; the nested table types are separate tables that this
    /// instance hands out through its cached properties.
    /// </summary>
    public class OfficeMallTable : Engine.TableV3.TableBase<OfficeMallTable.Row>
    {
        public class Row : Engine.TableV3.TableRowBase
        {
            /// <summary>
            /// Each JsonName index marks a serialized column; Name below carries JsonIgnore so
            /// Newtonsoft skips it, since it is computed rather than stored.
            /// </summary>
            [Common.Settings.JsonName(0)]
            public override int Id { get; set; }
            [Common.Settings.JsonName(1)]
            public int NameId { get; set; }
            [Newtonsoft.Json.JsonIgnore]
	        public string Name { get { if (PBSettingsV3.OfficeMall.String[NameId] == null) return null; return PBSettingsV3.OfficeMall.String[NameId].Name; } }
            [Common.Settings.JsonName(2)]
            public int OfficeType { get; set; }
            [Common.Settings.JsonName(3)]
            public int ItemLv { get; set; }
            [Common.Settings.JsonName(4)]
            public string ImgUrl { get; set; }
            /// <summary>
            /// Cost slots 1 to 3 each span a type, an item and a quantity column; ObtainType,
            /// ObtainItem and ObtainQuantity follow the same triple layout for what is received.
            /// </summary>
            [Common.Settings.JsonName(5)]
            public int CostType1 { get; set; }
            [Common.Settings.JsonName(6)]
            public int CostItem1 { get; set; }
            [Common.Settings.JsonName(7)]
            public int CostQuantity1 { get; set; }
            [Common.Settings.JsonName(8)]
            public int CostType2 { get; set; }
            [Common.Settings.JsonName(9)]
            public int CostItem2 { get; set; }
            [Common.Settings.JsonName(10)]
            public int CostQuantity2 { get; set; }
            [Common.Settings.JsonName(11)]
            public int CostType3 { get; set; }
            [Common.Settings.JsonName(12)]
            public int CostItem3 { get; set; }
            [Common.Settings.JsonName(13)]
            public int CostQuantity3 { get; set; }
            [Common.Settings.JsonName(14)]
            public int ObtainType { get; set; }
            [Common.Settings.JsonName(15)]
            public int ObtainItem { get; set; }
            [Common.Settings.JsonName(16)]
            public int ObtainQuantity { get; set; }
            /// <summary>
            /// Builds the key from the slot number, so CostType(2) asks the row indexer for
            /// "cost_type_2"; a null result becomes 0, and any other value is cast to int.
            /// </summary>
            public int CostType(int nID) { var v = this["cost_type_" + nID]; return v == null ? 0 : (int)v; } 
	        /// <summary>
	        /// Same pattern with "cost_item_" keys; nID is not range-checked here, so any number is
	        /// passed straight into the key.
	        /// </summary>
	        public int CostItem(int nID) { var v = this["cost_item_" + nID]; return v == null ? 0 : (int)v; }
	        public int CostQuantity(int nID) { var v = this["cost_quantity_" + nID]; return v == null ? 0 : (int)v; }
        }

        public class CondTable : Engine.TableV3.TableBase<CondTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
            }
        }

        public class SkillTable : Engine.TableV3.TableBase<SkillTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public int Lv { get; set; }
                [Common.Settings.JsonName(2)]
                public int Recovery { get; set; }
                [Common.Settings.JsonName(3)]
                public int Output { get; set; }
            }
        }

        public class StringTable : Engine.TableV3.TableBase<StringTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public string Name { get; set; }
                [Common.Settings.JsonName(2)]
                public string Msg { get; set; }
            }
        }

        public class FixedTypeTable : Engine.TableV3.TableBase<FixedTypeTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public int ExtraType { get; set; }
            }
        }

        /// <summary>
        /// Each cache field starts null and is filled by its matching property on first read, so
        /// the table manager is queried once per instance as long as it returns a table.
        /// </summary>
        private OfficeMallTable.StringTable _string = null;
        private OfficeMallTable.FixedTypeTable _fixedType = null;
        private OfficeMallTable.CondTable _cond = null;
        private OfficeMallTable.SkillTable _skill = null;
        public OfficeMallTable.StringTable String
        {
            // The result of GetTable is cast to StringTable; if the manager returns null, the ??
            // operator repeats the lookup on every later access.
            get { return (_string ?? (_string = (OfficeMallTable.StringTable)Engine.TableV3.TableManager.GetTable("#office_mall#string"))); }
        }
        public OfficeMallTable.FixedTypeTable FixedType
        {
            get { return (_fixedType ?? (_fixedType = (OfficeMallTable.FixedTypeTable)Engine.TableV3.TableManager.GetTable("#office_mall#fixed_type"))); }
        }
        public OfficeMallTable.CondTable Cond
        {
            get { return (_cond ?? (_cond = (OfficeMallTable.CondTable)Engine.TableV3.TableManager.GetTable("#office_mall#cond"))); }
        }
        public OfficeMallTable.SkillTable Skill
        {
            get { return (_skill ?? (_skill = (OfficeMallTable.SkillTable)Engine.TableV3.TableManager.GetTable("#office_mall#skill"))); }
        }
    }
}
