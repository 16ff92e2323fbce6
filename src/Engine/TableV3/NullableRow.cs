namespace Engine.TableV3
{
    /// <summary>
    /// The row that container tables give for any id: every column reads null.
    /// </summary>
    public class NullableRow : ITableRow
    {
        public static readonly NullableRow Instance = new NullableRow();

        private NullableRow() { }

        public object this[string columnName] { get { return null; } }

        public int Id { get { return 0; } set { } }
    }
}
