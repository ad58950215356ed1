/*
 * Describes the Force transfer output. The constructor fixes its internal name, display name and
 * provider type. CreateDataProvider builds a PrirezaForceDataProviderEntity named
 * PrirezaForceProvider inside the given container.
 */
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
     * Force 
     * Output Unit for EM Solutions.
     */
    public class PrirezaForceTransferOutputDefinition : AbstractTransferOutputDefinition
	{
        /// <summary>
        /// TransferDataProviderType reuses the reader's TypeString so the definition and the
        /// PrirezaForceDataProviderEntity registration always name the same entity type.
        /// </summary>
        public PrirezaForceTransferOutputDefinition() 
        {
            TransferName = "PrirezaForce";
            TransferUserDisplayName = "Force";
            TransferDataProviderType = PrirezaForceDataObjectEntityReader.TypeString;
        }

        public override AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj)
        {
            // The provider entity is constructed while the container's write lock is held. The
            // lock is released when the using block exits, after the object is built and before
            // the caller receives it.
            using (context.ContainerWriteLock(containerObj.ContainerReference))
            {
                return new PrirezaForceDataProviderEntity("PrirezaForceProvider", containerObj);
            }
        }
	};
}
