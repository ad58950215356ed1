using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.Geom.Data;

using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    
    /// <summary>
    /// Definition of transfer supports from PrirezaGeometry source component.
    /// Implements how a data transfer be created.
    /// </summary>
    public class PrirezaGeometryManagerTransferOutputDefinition : AbstractTransferOutputDefinition
    {
        /// <summary>
        /// Sets the transfer identifier string, which is just the class name for this instance.
        /// </summary>
        public PrirezaGeometryManagerTransferOutputDefinition()
        {
            // TransferName identifies this transfer, and TransferDataProviderType must equal the
            // DataEntity name on PrirezaGeometryManagerDataProviderEntity and the type given to
            // PrirezaGeometryManagerInputDefinition.
            this.TransferName = "PrirezaGeometryManager";
            this.TransferUserDisplayName = "Prireza Geometry Manager Data";// will show up in the RHC menu on the associated source component schematic cell

            // Set the data provider type being returned by this instance
            this.TransferDataProviderType = "PrirezaGeometryManagerDataObject";
        }

        /// <summary>
        /// Create an PrirezaGeometry data provider containing the details of the downstream data transfer.
        /// </summary>
        /// <param name="context">Calling context</param>
        /// <param name="containerObj">Container to place user object in</param>
        /// <returns></returns>
        public override AbstractTransferDataProvider CreateDataProvider(Melmedex.Core.Commands.IFullContext context, Melmedex.Core.DataModel.DataObjects.DataObjectContainer containerObj)
        {
            // The provider entity is created inside the container, so the container write lock is
            // held while it is constructed.
            using (context.ContainerWriteLock(containerObj.ContainerReference))
            {
                return new PrirezaGeometryManagerDataProviderEntity("PrirezaGeometryProvider", containerObj);
            }
        }
    }
}
