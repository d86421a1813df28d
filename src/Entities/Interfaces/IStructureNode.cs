/*
 * Contract for a wrapper around an e3.e3StructureNode that gives its type name and whether it
 * allows sheets, devices or both, as listed in StructureNodeObjectTypeEnum. It also enumerates
 * structure nodes through an iterator, as IJob.GetStructureNodes does.
 */
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using e3;
using System;
using System.Collections.Generic;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IStructureNode : IComObjectProvider<e3.e3StructureNode>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Named, IE3Attributed
    {
        string GetTypeName();
        bool IsObjectTypeAllowed(StructureNodeObjectTypeEnum objectType);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IStructureNode> GetStructureNodes(E3series.Simplify.Entities.Interfaces.IStructureNode iterator);
    }
}
