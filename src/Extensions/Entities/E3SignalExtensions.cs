using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="ISignalInterface"/> class.
    /// </summary>
    public static class E3SignalExtensions
    {
        /// <summary>
        /// Gets the array of signals pin and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="signal">The signal.</param>
        public static IEnumerable<int> GetPinIdsList(this ISignalInterface signal)
        {
            // With zero pins, GetPinIds is skipped and an empty array comes back, so the
            // conversion only runs when the signal reports pins.
            if (signal.GetPinCount() == 0)
            {
                return new int[0];
            }

            object pinsIds = null;
            signal.GetPinIds(ref pinsIds);
            return pinsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="signal">The signal.</param>
        public static IEnumerable<int> GetAttributeIdsList(this ISignalInterface signal)
        {
            // This is the same guard as for pins: with no attributes, GetAttributeIds is not
            // called and an empty array is returned.
            if (signal.GetAttributeCount() == 0)
            {
                return new int[0];
            }

            object attributesIds = null;
            signal.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }
    }
}
