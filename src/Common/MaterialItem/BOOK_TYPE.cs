/*
 * Book kinds numbered from 1, hero or army. The value 0 is not named.
 */
namespace Common.MaterialItem
{
    public enum BOOK_TYPE
    {
        HERO = 1,
        ARMY = 2
    }
}
