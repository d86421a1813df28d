/*
 * Check-out outcome codes: 0 for success, negative values for error or lock.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum CheckOutResult
    {
        CheckedOut = 0,
        Error = -1,
        IsLocked = -2
    }
}
