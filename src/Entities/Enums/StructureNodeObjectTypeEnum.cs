/*
 * Object kinds checked by IStructureNode.IsObjectTypeAllowed: sheets, devices, or both.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum StructureNodeObjectTypeEnum
    {
        SheetsOnly,
        DevicesOnly,
        DevicesAndSheets
    }
}
