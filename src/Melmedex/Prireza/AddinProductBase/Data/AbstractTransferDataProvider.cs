/*
 * Base for transfer data providers. Subclasses supply the arguments block used to retrieve data,
 * and they build the transfer data entity from the XML that comes back. Bind and Implements answer
 * requests for ITransferDataProvider with this object and pass every other interface to
 * DataObject. Three command types are attached by attribute for acquiring a connection, retrieving
 * data and releasing the connection.
 */
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Entities.Attributes;

using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;

namespace Melmedex.Prireza.AddinProductBase.Data
{
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireDataConnectionCommand))]
    [DataEntityMethod("RetrieveData", typeof(RetrieveDataCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseDataConnectionCommand))]
    public abstract class AbstractTransferDataProvider : DataObject, ITransferDataProvider
    {
        protected AbstractTransferDataProvider(string name, DataObjectContainer container)
            : base(name, container) { }

        public string GetTransferProviderType()
        {
            return this.TypeString;
        }

        /// <summary>
        /// Subclasses receive the storage directory for transfer data and place it in the block
        /// they return, together with whatever system information they need.
        /// </summary>
        public abstract CoreDotNet.IO.Block GetRetrieveDataArgument(IQueryContext context, string transferDataStorageDirectory, 
                                                                        ISystemForProducts system);

        public abstract AbstractTransferDataEntity CreateTransferDataEntity(IFullContext context, string absTransferDataStorageDirectory, string fromThisXML,
                                                                            ISystemForProducts systemInfo);

        /// <summary>
        /// The "as" cast cannot fail because this class implements ITransferDataProvider.
        /// Implements must answer true for the same interface, or Bind and Implements would
        /// disagree.
        /// </summary>
        public override TInterface Bind<TInterface>()
        {
            if (typeof(TInterface) == typeof(ITransferDataProvider))
            {
                return this as TInterface;
            }
            else
            {
                return base.Bind<TInterface>();
            }
        }

        public override bool Implements<TInterface>()
        {
            if (typeof(TInterface) == typeof(ITransferDataProvider))
            {
                return true;
            }
            else
            {
                return base.Implements<TInterface>();
            }
        }
	}
}
