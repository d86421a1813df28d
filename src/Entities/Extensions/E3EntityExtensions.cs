using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities.Extensions
{
    /// <summary>
    /// Class containing the extensions that create and move the wrappers
    /// </summary>
    public static class E3EntityExtensions
    {
        /// <summary>
        /// Moves the iterator to each id in turn and yields it
        /// </summary>
        /// <param name="iterator">The wrapper to move</param>
        /// <param name="getIds">Gets the ids</param>
        public static IEnumerable<T> GetEnumerable<T>(this T iterator, Func<IEnumerable<int>> getIds) where T : IE3Identificated
        {
            // ToList reads every id once before the iterator is first moved; each step yields that
            // same instance.
            foreach (var id in getIds().ToList())
            {
                iterator.Id = id;
                yield return iterator;
            }
        }

        /// <summary>
        /// Creates the wrapper of interface <typeparamref name="T"/> for the job, moved to the id when it is not 0
        /// </summary>
        /// <param name="job">The job</param>
        /// <param name="id">The id of the object</param>
        public static T CreateObject<T>(this IJob job, int id = 0) where T : IE3Identificated
        {
            // Single throws unless exactly one concrete class in this assembly implements T.
            var type = typeof(E3Job).Assembly.GetTypes().Single(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t));
            // The class needs a constructor that accepts the job, or CreateInstance throws.
            var entity = (T)Activator.CreateInstance(type, job);
            // An id of 0 leaves the new wrapper unmoved.
            if (id != 0)
            {
                entity.Id = id;
            }
            return entity;
        }
    }
}
