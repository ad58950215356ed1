using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Em.Data;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.Commands;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;

namespace Melmedex.Prireza.AddinProductBase.Em
{
    /**
     * Heat Loss 
     * Output Unit for EM Solutions.
     */
    public class PrirezaHeatLossTransferOutputDefinition : AbstractTransferOutputDefinition
	{
        /// <summary>
        /// TransferDataProviderType must match the DataEntity type string on
        /// PrirezaHeatLossDataProviderEntity, or the definition and its provider would name
        /// different entity types.
        /// </summary>
        public PrirezaHeatLossTransferOutputDefinition() 
        {
            TransferName = "PrirezaHeatLoss";
            TransferUserDisplayName = "Heat Loss";
            TransferDataProviderType = PrirezaHeatLossDataObjectEntityReader.TypeString;
        }

        public override AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj)
        {
            // The container write lock is required because constructing the provider entity adds
            // it to the container.
            using (context.ContainerWriteLock(containerObj.ContainerReference))
            {
                return new PrirezaHeatLossDataProviderEntity("PrirezaHeatLossProvider", containerObj);
            }
        }
	};
}
