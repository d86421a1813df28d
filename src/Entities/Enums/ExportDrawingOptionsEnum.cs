/*
 * Drawing export options: default as 0, without connections as 1.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum ExportDrawingOptionsEnum
    {
        Default = 0,
        WithoutConnections = 1
    }
}
