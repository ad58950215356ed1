/*
 * Finds one entity of a given type inside a data container, running the query under the
 * container's read lock.
 */
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Utilities;
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase.Util
{
    public class EntityUtil
    {
        public static DataReference GetEntity(IQueryContext context, string entityType, DataContainerReference cRef)
        {
            using (context.ContainerReadLock(cRef))
            {
                IEnumerable<DataReference> drefs = context.Project.GetDataReferencesByType(cRef, entityType);
                // If there is no entity of that type the result is null; if there are several, the
                // first one the project returns is used.
                if (drefs.IsEmpty())
                    return null;

                return drefs.First();
            }
        }
    }
}
