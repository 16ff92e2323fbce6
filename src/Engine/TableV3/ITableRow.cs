/*
 * A table row with a settable integer Id, whose cells are read by column name as object values.
 */
namespace Engine.TableV3
{
    public interface ITableRow
    {
        object this[string columnName] { get; }
        int Id { get; set; }
    }
}
