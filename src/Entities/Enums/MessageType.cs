/*
 * Kind of output-window message; WriteMessage sends Message and any unlisted value to PutMessage.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum MessageType
    {
        Message,
        Info,
        Warning,
        Error
    }
}
