/*
 * Symbol filters for IDevice symbol queries, which default to AllSymbols; the others select
 * placed, unplaced, attribute template or cable protection symbols.
 */
namespace E3series.Simplify.Extensions.Entities.Enums
{
    public enum SymbolModeEnum
    {
        AllSymbols = 0,
        OnlyPlacedSymbols = 1,
        OnlyUnplacedSymbols = 2,
        AllSymbolsIncludingAssignedAttributeTemplateSymbols = 3,
        OnlyAssignedAttributeTemplateSymbols = 4,
        OnlyCableProtectionSymbols = 5
    }
}
