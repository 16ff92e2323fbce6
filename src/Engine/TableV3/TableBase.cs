using System.Collections.Generic;

namespace Engine.TableV3
{
    /// <summary>
    /// Rows of one table by id, kept in the order they were added.
    /// </summary>
    public class TableBase<TRow> : ITable where TRow : TableRowBase
    {
        private readonly Dictionary<int, TRow> _rows = new Dictionary<int, TRow>();
        private readonly List<TRow> _list = new List<TRow>();

        /// <summary>
        /// The row of an id, or null.
        /// </summary>
        public TRow this[int id]
        {
            get
            {
                TRow row;
                return _rows.TryGetValue(id, out row) ? row : null;
            }
        }

        ITableRow ITable.this[int id] { get { return this[id]; } }

        public IEnumerable<TRow> Rows { get { return _list; } }

        public bool ContainsRow(int id)
        {
            return _rows.ContainsKey(id);
        }

        public void AddRow(object row)
        {
            var r = (TRow)row;
            _rows.Add(r.Id, r);
            _list.Add(r);
        }
    }
}
