/*
 * Contract for a pin count and for enumerating pins through a reused iterator wrapper.
 */
using System.Collections.Generic;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3Pins
    {
        int PinCount { get; }
        IEnumerable<IPin> GetPins(IPin iterator);
    }
}
