/*
 * Exposes the typed E3 COM object a wrapper holds; covariant in T.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IComObjectProvider<out T>
    {
        T ComObject { get; }
    }
}
