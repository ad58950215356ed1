/*
 * Provider side of the material transfer. It gives the retrieve step the full target path of the
 * material file, and creates the entity whose location points at a file of the same name in that
 * storage directory.
 */
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.Core.Util;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.CoreDotNet.IO;
using System.IO;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    /// <summary>
    /// This type name must match TransferDataProviderType in the material output definition.
    /// </summary>
    [DataEntity("MatML31", Exposure = ExposureLevel.ADVANCED, Usage = SpecUsage.INTERNAL)]
        internal class PrirezaMaterialTransferDataProviderEntity : AbstractTransferDataProvider
    {
        /// <summary>
        /// Must stay equal to the file name used in PrirezaMaterialTransferDataEntity.Location.
        /// </summary>
        public const string kFinalFileName = "EBUMaterialTransfer.engd";

        public PrirezaMaterialTransferDataProviderEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }

        /// <summary>
        /// The target is the storage directory combined with kFinalFileName; for a directory "mat"
        /// that is "mat\EBUMaterialTransfer.engd", the same file name the entity's Location uses.
        /// </summary>
        public override Block GetRetrieveDataArgument(IQueryContext context, string transferDataStorageDirectory, ISystemForProducts system)
        {
            //this path should provide the location of the engineering data file in the project files directory
            return new PrirezaMaterialTransferRetrieveBlock(Path.Combine(transferDataStorageDirectory, kFinalFileName));
        }

        public override AbstractTransferDataEntity CreateTransferDataEntity(IFullContext context, string absTransferDataStorageDirectory, string fromThisXML, ISystemForProducts systemInfo)
        {
            // The storage directory is created before the entity that points at it exists; a
            // directory that already exists is left as it is.
            if (!Directory.Exists(absTransferDataStorageDirectory))
            {
                Directory.CreateDirectory(absTransferDataStorageDirectory);
            }

            string projectDir = Path.GetFullPath(systemInfo.GetDesktopProjectPath(context));
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // The instance name equals Constants.kPrirezaMatMLTransferEntityInstanceName, and
                // the storage directory is stored relative to the project files.
                return new PrirezaMaterialTransferDataEntity("PrirezaMatML31Instance", Addin.PathRelativeToProjectFiles(absTransferDataStorageDirectory), Container);
            }
        }
    }
}
