/*
 * Star rows, each with an id, a name id, a condition id and five integer parameters, are held
 * here, and names resolve through a nested string table that is fetched lazily from TableManager
 * under "#star#string".
 */
using System;
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
	public class StarTable : TableBase<StarTable.Row>
	{
		public class Row : TableRowBase
		{
			[JsonName(0)]
			public override int Id { get; set; }
			[JsonName(1)]
			public int NameId { get; set; }
			[JsonIgnore]
			public string Name { get { return PBSettingsV3.Star.String[NameId] != null ? PBSettingsV3.Star.String[NameId].Msg : null; } }
			[JsonName(2)]
			public int ConditionId { get; set; }
			[JsonName(3)]
			public int Param1 { get; set; }
			[JsonName(4)]
			public int Param2 { get; set; }
			[JsonName(5)]
			public int Param3 { get; set; }
			[JsonName(6)]
			public int Param4 { get; set; }
			[JsonName(7)]
			public int Param5 { get; set; }
		}

		public class StringTable : TableBase<StringTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)]
				public override int Id { get; set; }
				[JsonName(1)]
				public string Msg { get; set; }
			}

		}

		private StringTable _string;
		/// <summary>
		/// The table is cached only once a non-null result is returned, so a failed lookup or a
		/// type mismatch through `as` leaves the field null and repeats the lookup on the next
		/// call.
		/// </summary>
		public StringTable String { get { return _string ?? (_string = TableManager.GetTable("#star#string") as StringTable); } }



	}
}
