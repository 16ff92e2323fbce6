namespace Engine.TableV3
{
    /// <summary>
    /// Rows are keyed by int id. AddRow takes object, so the row type is checked only at runtime.
    /// </summary>
    public interface ITable
    {
        /// <summary>
        /// 透過Id取得行的方法
        /// </summary>
        ITableRow this[int id] { get; }
        /// <summary>
        /// 新增儲存的行
        /// </summary>
        /// <param name="row"></param>
        void AddRow(object row);
        /// <summary>
        /// 是否儲存了此行
        /// </summary>
        bool ContainsRow(int id);
    }
}
