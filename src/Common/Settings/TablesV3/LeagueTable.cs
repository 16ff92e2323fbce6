/*
 * Describes a league settings table whose rows hold an ID, a name ID, a member limit and three
 * permission flags. It also defines four sub-tables: strings, fixed values, store items and
 * badges. Each sub-table is fetched from TableManager by its string key on first access and then
 * cached. A row's display name is resolved through the string sub-table, reached via
 * PBSettingsV3.League.
 */
using System;



using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3 {
	public class LeagueTable : TableBase<LeagueTable.Row>  {

        public class Row : TableRowBase {
			public Row() {}

			[JsonName(0)]
			public override int Id { get; set; } // 리그 식별번호

			[JsonName(1)]
			public int NameId { get; set; } // 리그 이름 - 문자열 테이블

			/// <summary>
			/// Name is not serialized. It looks up NameId in the string sub-table twice and returns
			/// null when the lookup yields null, otherwise that row's Msg.
			/// </summary>
			[JsonIgnore]
			public string Name {
				get { return PBSettingsV3.League.String[NameId] == null ? null : PBSettingsV3.League.String[NameId].Msg; } }
			[JsonName(2)]
			public int Num { get; set; } // 리그 최대 인원 수

			[JsonName(3)]
			public bool SettingAuth { get; set; } // 리그 설정 권한

			[JsonName(4)]
			public bool InviteAuth { get; set; } // 리그 초대 권한

			[JsonName(5)]
			public bool InstanceAuth { get; set; } // 리그 인스턴스 설정 권한

		}

        LeagueTable.StringTable _string = null;
        /// <summary>
        /// Each accessor fetches its table on first read and caches it. If GetTable returns null,
        /// the field stays null and the next read fetches again. A table of another type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public LeagueTable.StringTable String { get { return _string ?? (_string = (LeagueTable.StringTable)TableManager.GetTable("#league#string")); } }
        LeagueTable.FixedTable _fixed = null;
        public LeagueTable.FixedTable Fixed { get { return _fixed ?? (_fixed = (LeagueTable.FixedTable)TableManager.GetTable("#league#fixed")); } }
        LeagueTable.StoreItemTable _storeItem = null;
        public LeagueTable.StoreItemTable StoreItem { get { return _storeItem ?? (_storeItem = (LeagueTable.StoreItemTable)TableManager.GetTable("#league#store_item")); } }
        LeagueTable.BadgeTable _badge = null;
        public LeagueTable.BadgeTable Badge { get { return _badge ?? (_badge = (LeagueTable.BadgeTable)TableManager.GetTable("#league#badge")); } }


        // SUB TABLES
		#region string
		public class StringTable : TableBase<StringTable.Row> {
			public StringTable() {}

			public class Row : TableRowBase {
				public Row() {}

				[JsonName(0)]
				public override int Id { get; set; } // ID:langCode

				[JsonName(1)]
				public string Msg { get; set; } // MSG
			}
		}
		#endregion
		#region fixed
		public class FixedTable : TableBase<FixedTable.Row> {
			public FixedTable() {}

			public class Row : TableRowBase {
				public Row() {}

				[JsonName(0)]
				public override int Id { get; set; } // ID

				/// <summary>
				/// Each fixed row pairs an ID with a single integer value.
				/// </summary>
				[JsonName(1)]
				public int Value { get; set; } // VALUE
			}
		}
		#endregion
		#region store_item
		public class StoreItemTable : TableBase<StoreItemTable.Row> {
			public StoreItemTable() {}

			public class Row : TableRowBase {
				public Row() {}

				[JsonName(0)]
				public override int Id { get; set; } // ID

				/// <summary>
				/// Cost and Item stay as Json values; this class does not parse them.
				/// </summary>
				[JsonName(1)]
				public Json Cost { get; set; } // COST

				[JsonName(2)]
				public Json Item { get; set; } // ITEM
			}
		}
		#endregion
        #region badge
        public class BadgeTable : TableBase<BadgeTable.Row> {
            public BadgeTable() {}

            public class Row : TableRowBase {
                public Row() {}

                [JsonName(0)]
                public override int Id { get; set; } // ID

                [JsonName(1)]
                public int LockType { get; set; } // LOCK_TYPE

                /// <summary>
                /// Params stays a Json value; this class does not interpret it or tie it to
                /// LockType.
                /// </summary>
                [JsonName(2)]
                public Json Params { get; set; } // PARAMS
            }
        }
        #endregion
	}
}
