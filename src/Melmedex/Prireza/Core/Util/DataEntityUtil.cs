/*
 * Reads entity properties: one helper fetches them all under the container's read lock, and the
 * other takes a typed value out of that dictionary.
 */
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Prireza.Core.Exceptions;

namespace Melmedex.Prireza.Core.Util
{
    public static class DataEntityUtil
    {
        /// <summary>
        /// Reads all properties of an entity through the project, under its container's read lock.
        /// </summary>
        public static IDictionary<string, object> GetEntityProperties(IQueryContext context, DataReference entity)
        {
            using (context.ContainerReadLock(entity.Container))
            {
                return context.Project.GetProperties(entity);
            }
        }

        public static T GetProperty<T>(IDictionary<string, object> properties, string name)
        {
            object value;
            if (!properties.TryGetValue(name, out value))
            {
                throw new PropertyMissingException(name);
            }
            // A missing name throws PropertyMissingException. A value of another type fails the
            // cast, and a null value cast to a value type throws NullReferenceException.
            return (T)value;
        }
    }
}
