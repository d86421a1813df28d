/*
 * Makes the id writable, adding SetId to the read-only id contract.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3Identificated : IE3IdentificatedReadonly
    {
        new int Id { get; set; }
        int SetId(int id);
    }
}
