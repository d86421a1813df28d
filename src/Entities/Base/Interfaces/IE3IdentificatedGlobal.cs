/*
 * Adds a string global id that can be read or used to move the object.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3IdentificatedGlobal : IE3Identificated
    {
        string GlobalId { get; }
        string GetGlobalId();
        int SetId(string globalId);
    }
}
