/*
 * Contract for a wrapper around an e3.e3Field with identity, naming, assignment, attributes and
 * schema location, plus Place, which takes a sheet and two x,y coordinate pairs.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IField : IComObjectProvider<e3.e3Field>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Assigned, IE3Named, IE3Attributed, IE3SchemaLocation
    {
        int Place(E3series.Simplify.Entities.Interfaces.ISheet sheet, double x1, double y1, double x2, double y2);
    }
}
