/*
 * Declares the modifying contract for a component's transfer-data manager. It adds connection
 * handling and upstream-refresh operations on top of IComponentTransferDataManagerAccessor and the
 * container reference from IWBEntity.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System;
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase.Data.Interfaces
{
    public interface IComponentTransferDataManagerModifier : IComponentTransferDataManagerAccessor, IWBEntity
    {
        /// <summary>
        /// Returns a Guid, the same key type that RetrieveData and ReleaseDataConnection take
        /// alongside a DataReference.
        /// </summary>
        Guid AcquireDataConnection(IFullContext context, DataReference provider, string dataType);
        DataReference RetrieveData(IFullContext context, DataReference Entity, Guid key);
        void ReleaseDataConnection(IFullContext context, DataReference providerEntity, Guid key);
        /// <summary>
        /// sources maps each string key to a list of container references.
        /// </summary>
        void OnUpstreamInputListChanged(IFullContext context, Dictionary<string, List<DataContainerReference>> sources);
        void CloseAllUpstreamConnections(IFullContext context);
        void RefreshContainerWithNewUpstreamData(IFullContext context, IEnumerable<string> limitRefreshToUpstreamSystems, bool forceRefresh);
    } 

}
