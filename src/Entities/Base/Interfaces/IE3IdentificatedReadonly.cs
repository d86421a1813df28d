/*
 * Read-only contract for an object's integer id, as property or method.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3IdentificatedReadonly
    {
        int Id { get; }
        int GetId();
    }
}
