/*
 * Three levels that take the values 0, 1 and 2 in declaration order.
 */
namespace shahrestan
{
    public enum ModakheleLevel
    {
        DANESHGAH,
        SHAHRESTAN,
        KHANE_SALAMAT
    }
}
