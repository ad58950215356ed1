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
     * Force and Moment 
     * Output Unit for EM Solutions.
     */
    public class PrirezaForceAndMomentTransferOutputDefinition : AbstractTransferOutputDefinition
	{
        /// <summary>
        /// Sets the three transfer identifiers; TransferDataProviderType must equal the provider
        /// entity's registered type string, which is PrirezaForceAndMomentDataObject, so lookups
        /// by type match the entity that CreateDataProvider builds.
        /// </summary>
        public PrirezaForceAndMomentTransferOutputDefinition() 
        {
            TransferName = "PrirezaForceAndMoment";
            TransferUserDisplayName = "Force And Moment";
            TransferDataProviderType = PrirezaForceAndMomentDataObjectEntityReader.TypeString;
        }

        public override AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj)
        {
            // The provider is created inside a write lock on the container because constructing a
            // data object adds it to that container.
            using (context.ContainerWriteLock(containerObj.ContainerReference))
            {
                return new PrirezaForceAndMomentDataProviderEntity("PrirezaForceAndMomentProvider", containerObj);
            }
        }
	};
}
