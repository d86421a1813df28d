/*
 * Immutable pair of a schematic type number and its description text.
 */
namespace E3series.Simplify.Extensions.Entities.Models
{
    public class SchematicType
    {
        public SchematicType(int type, string description)
        {
            Type = type;
            Description = description;
        }

        public int Type { get; }
        public string Description { get; }
    }
}
