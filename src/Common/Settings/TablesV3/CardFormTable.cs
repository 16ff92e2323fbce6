/*
 * Defines a settings table whose rows hold an icon path and twenty integer item columns, mapped
 * from column positions 0 to 21, and collects one row's item values into a list. GetCards calls
 * the row's CardId with keys items_1, items_2 and onward, and stops at the first lookup CardId
 * reports as -1.
 */
using System.Collections.Generic;
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class CardFormTable : TableBase<CardFormTable.Row>
    {
        public class Row : TableRowBase
        {
			[JsonName(0)]
			public override int Id { get; set; }
            [JsonName(1)]
			public string IconPath {get;set;}
            [JsonName(2)]
			public int Items1 {get;set;}
            [JsonName(3)]
			public int Items2 {get;set;}
            [JsonName(4)]
			public int Items3 {get;set;}
            [JsonName(5)]
			public int Items4 {get;set;}
            [JsonName(6)]
			public int Items5 {get;set;}
            [JsonName(7)]
			public int Items6 {get;set;}
            [JsonName(8)]
			public int Items7 {get;set;}
            [JsonName(9)]
			public int Items8 {get;set;}
            [JsonName(10)]
			public int Items9 {get;set;}
            [JsonName(11)]
			public int Items10 {get;set;}
            [JsonName(12)]
			public int Items11 {get;set;}
            [JsonName(13)]
			public int Items12 {get;set;}
            [JsonName(14)]
			public int Items13 {get;set;}
            [JsonName(15)]
			public int Items14 {get;set;}
            [JsonName(16)]
			public int Items15 {get;set;}
            [JsonName(17)]
			public int Items16 {get;set;}
            [JsonName(18)]
			public int Items17 {get;set;}
            [JsonName(19)]
			public int Items18 {get;set;}
            [JsonName(20)]
			public int Items19 {get;set;}
            [JsonName(21)]
			public int Items20 {get;set;}

			/// <summary>
			/// Reads the value through the row's string indexer. Index 3, for example, reads key
			/// "items_3". A null lookup becomes -1, which GetCards treats as the end of the list.
			/// </summary>
			public int CardId(int index) {
				object val = this ["items_" + index];
				if (val == null)
					return -1;
				return (int)val;
			}
        }

        public CardFormTable() : base()
        {
        }

		/// <summary>
		/// If no row exists for id, the loop never runs and the list comes back empty. If items_1
		/// and items_2 hold values and items_3 is null, the list holds two entries.
		/// </summary>
		public IList<int> GetCards(int id) {
			IList<int> card = new List<int> ();
			int i = 0;
			while (this[id] != null) {
				// Item keys start at 1, so the zero-based counter is shifted by one.
				if (this[id].CardId(i+1) == -1) {
					break;
				}
				card.Add(this[id].CardId(i+1));
				i++;
			}
			return card;
		}
    }
}
