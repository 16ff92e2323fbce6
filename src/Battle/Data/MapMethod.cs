using System.Collections.Generic;

namespace Battle.Data
{
	/// <summary>
	/// 地圖位置: cells are numbered row by row from 0; rows and columns count from 1, row 1 being
	/// the one facing the monsters.
	/// </summary>
	public class MapMethod
	{
		public const int ROW_COUNT = 5;
		public const int COL_COUNT = 5;

		public static int IndexToRow(int index)
		{
			return index / COL_COUNT + 1;
		}

		public static int IndexToCol(int index)
		{
			return index % COL_COUNT + 1;
		}

		public static int ToIndex(int row, int col)
		{
			return (row - 1) * COL_COUNT + (col - 1);
		}

		/// <summary>
		/// Up to num cells going out from index in one direction, nearest first, stopping at the
		/// edge of the map; index itself is not included.
		/// </summary>
		public static List<int> GetDirectionIndex(int index, DirectionType direction, int num)
		{
			int rowStep = 0, colStep = 0;
			switch (direction)
			{
				case DirectionType.Up: rowStep = -1; break;
				case DirectionType.Down: rowStep = 1; break;
				case DirectionType.Left: colStep = -1; break;
				case DirectionType.Right: colStep = 1; break;
				case DirectionType.LeftUp: rowStep = -1; colStep = -1; break;
				case DirectionType.LeftDown: rowStep = 1; colStep = -1; break;
				case DirectionType.RightUp: rowStep = -1; colStep = 1; break;
				case DirectionType.RightDown: rowStep = 1; colStep = 1; break;
			}
			var result = new List<int>();
			int row = IndexToRow(index), col = IndexToCol(index);
			for (int i = 0; i < num && (rowStep != 0 || colStep != 0); i++)
			{
				row += rowStep;
				col += colStep;
				if (row < 1 || row > ROW_COUNT || col < 1 || col > COL_COUNT)
					break;
				result.Add(ToIndex(row, col));
			}
			return result;
		}
	}
}
