/*
 * Access mode for checking out: read-only as 0, read and write as 1.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum CheckOutMode
    {
        ReadOnly = 0,
        ReadAndWrite = 1
    }
}
