/*
 * Codes ISheet.Delete returns: zero when deleted, a negative value naming what blocked it.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum SheetDeleteResult
    {
        Deleted = 0,
        ErrorWhenCheckingOut = -1,
        IsOffline = -2,
        IsLocked = -3,
        IsRegion = -4,
        IsReadonly = -5
    }
}
