/*
 * Adds pin enumeration to the device wrapper. Both methods move the given pin iterator across id
 * lists fetched from the device COM object, one list for pins and one for all cores.
 */
using System.Collections.Generic;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    public partial class E3Device
    {
        public IEnumerable<IPin> GetPins(IPin iterator)
        {
            return iterator.GetEnumerable(ComObject.GetPinIdsList);
        }

        public IEnumerable<IPin> GetAllCores(IPin iterator)
        {
            return iterator.GetEnumerable(ComObject.GetAllCoreIdsList);
        }
    }
}
