/*
 * Read-only contract for an object's name, as property or method.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3NamedReadonly
    {
        string Name { get; }
        string GetName();
    }
}
