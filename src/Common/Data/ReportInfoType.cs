/*
 * Report categories with explicit values 1 to 5, which do not shift if the members are reordered.
 */
namespace Common.Data
{
    public enum ReportInfoType
    {
        EditTeam	= 1,
        CardPack    = 2,
        City        = 3,
        Fight       = 4,
        Alliance    = 5
    }
}
