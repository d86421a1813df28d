/*
 * Makes the name writable; SetName reports its outcome as a bool.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3Named : IE3NamedReadonly
    {
        new string Name { get; set; }
        bool SetName(string name);
    }
}
