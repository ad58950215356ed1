/*
 * Describes the CAD transfer to the framework and creates its provider entity inside a given
 * container while holding that container's write lock.
 */
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;

namespace Melviren.Prireza.AddinProductBase.Geom
{
    /// <summary>
    /// Output definition for the CAD transfer; TransferDataProviderType must match the DataEntity
    /// type name on PrirezaCADDataProviderEntity.
    /// </summary>
    public class PrirezaCADGeometryTransferOutputDefintion : AbstractTransferOutputDefinition
    {
        public PrirezaCADGeometryTransferOutputDefintion()
            : base()
        {
            TransferName = "PrirezaCAD transfer from Prireza";
            TransferUserDisplayName = "PrirezaCADGeometry";
            TransferDataProviderType = "PrirezaCADObject";
        }

        public override AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj)
        {
            using (context.ContainerWriteLock(containerObj.ContainerReference))
            {
                // The write lock covers creating the provider in the container. The instance name
                // equals Constants.kPrirezaCADProviderInstanceName.
                return new Data.PrirezaCADDataProviderEntity("PrirezaCADObjectInstance", containerObj);
            }
        }
    }
}
