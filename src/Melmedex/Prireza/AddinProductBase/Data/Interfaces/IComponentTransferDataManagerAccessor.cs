/*
 * The interface adds, on top of IWBEntity, read access to the transfer outputs in use, upstream
 * provider references and their connection info, a context-based query for modified upstream
 * sources, and whether automatic refresh on system edit is allowed.
 */
using System.Collections.Generic;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.Core.Data;
using Melmedex.Core.DataModel;

namespace Melmedex.Prireza.AddinProductBase.Data.Interfaces
{
    public interface IComponentTransferDataManagerAccessor : IWBEntity
    {
        IEnumerable<string> TransferOutputsInUse { get; }
        List<DataReference> UpstreamProviders { get; }
        List<UpstreamTransferConnectionInfo> UpstreamTransferInfoList { get; }
        List<DataReference> GetModifiedUpstreamSources(IQueryContext context);

        bool AllowAutomaticRefreshOnEditSystem(IQueryContext context);
    }
}
