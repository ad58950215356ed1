/*
 * Describes the MatML material transfer to the framework and creates its provider entity inside a
 * given container while holding that container's write lock.
 */
using System.Linq;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;



namespace Melviren.Prireza.AddinProductBase.Geom
{
    public class PrirezaMaterialTransferOutputDefinition : AbstractTransferOutputDefinition
    {
        public PrirezaMaterialTransferOutputDefinition()
            : base()
        {
            TransferName = "Geometry MatML transfer from Prireza";
            TransferUserDisplayName = "PrirezaGeometryMatML";
            // Must match the DataEntity type name on PrirezaMaterialTransferDataProviderEntity.
            TransferDataProviderType = "MatML31";
        }

        public override AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj)
        {
            using(context.ContainerWriteLock(containerObj.ContainerReference))
            { 
            // The instance name equals Constants.kPrirezaMatMLProviderInstanceName.
            return new Data.PrirezaMaterialTransferDataProviderEntity("PrirezaMatML31Provider", containerObj);
            }
        }
    }
}
