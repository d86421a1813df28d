/*
 * Numbered from 1; used by IText.SetMode and the IGraph CreateText overloads.
 */
namespace E3series.Simplify.Extensions.Entities.Enums
{
    public enum TextModeEnum
    {
        Normal=1,
        Narrow,
        Wide
    }
}
