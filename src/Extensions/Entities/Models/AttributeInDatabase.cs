/*
 * Immutable record of an attribute definition from the database: name, description, and nullable
 * owner, second owner and type codes, all set once in the constructor.
 */
namespace E3series.Simplify.Extensions.Entities.Models
{
    public class AttributeInDatabase
    {
        public AttributeInDatabase(string name, string description, int? owner, int? owner2, int? type)
        {
            Name = name;
            Description = description;
            Owner = owner;
            Owner2 = owner2;
            Type = type;
        }

        public string Name { get; }
        public string Description { get; }
        public int? Owner { get; }
        public int? Owner2 { get; }
        public int? Type { get; }
    }
}
