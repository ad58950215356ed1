/*
 * Declares the persisted data entity of the CAD transfer, which holds the CAD file location,
 * product name, system type and project path as string properties.
 */
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Commands;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    /// <summary>
    /// The generated reader checks this exact type name, so the two must be changed together.
    /// </summary>
    [DataEntity("PrirezaCADDataEntity", Exposure = ExposureLevel.ADVANCED, Usage = SpecUsage.INTERNAL)]
    public class PrirezaCADDataEntity : AbstractTransferDataEntity {
    
        /// <summary>
        /// The CAD provider uses this form, passing a storage directory that is relative to the
        /// project files.
        /// </summary>
        public PrirezaCADDataEntity(string name, string storageRelativeDir, DataObjectContainer container) : base(name, storageRelativeDir, container) { }
        public PrirezaCADDataEntity(string name, DataObjectContainer container) : base(name, container) { }
        
        /// <summary>The specifies the location of the CAD file for an PrirezaCADObject.</summary>
        [Spec(Usage = SpecUsage.INTERNAL, DeprecatedAlias="PrirezaCADFilePath")]
        public string Location;

        [Spec(Usage = SpecUsage.INTERNAL)]
        public string PrirezaProductName;

        [Spec(Usage = SpecUsage.INTERNAL)]
        public string PrirezaSystemType;

        [Spec(Usage = SpecUsage.INTERNAL)]
        public string PrirezaProjectPath;
    }
}
