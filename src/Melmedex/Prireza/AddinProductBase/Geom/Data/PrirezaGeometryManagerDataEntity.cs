using System;
using System.CodeDom.Compiler;

using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.Core.Util;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
    /// <summary>
    /// The DataEntity name must equal PrirezaGeometryDataEntityReader.TypeString, because the
    /// reader rejects references of any other type.
    /// </summary>
    [DataEntity("PrirezaGeometryData", Usage = SpecUsage.Internal, Exposure = ExposureLevel.Public)]
    public class PrirezaGeometryManagerDataEntity : AbstractTransferDataEntity
    {
        /// <summary>
        /// The three field names are also the property names that the input definition and the
        /// reader look up by string, so renaming a field breaks those lookups.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal)]
        public string PrirezaGeometryAcisRelativePath;

        [Spec(Usage = SpecUsage.Internal)]
        public string PrirezaGeometryMetadataRelativePath;

        [Spec(Usage = SpecUsage.Internal)]
        public string PrirezaGeometryFileRelativePath;

        /// <summary>
        /// Just sets the relative storage path. We have state and need to be serialized as a child within 
        /// our container element.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="storageRelativeDir"></param>
        /// <param name="container"></param>        
        public PrirezaGeometryManagerDataEntity(String name, String storageRelativeDir, DataObjectContainer container)
            : base(name, storageRelativeDir, container)
        {
        }

        /// <summary>
        /// Constructor without a storage directory, for an entity that only holds the three paths.
        /// </summary>
        public PrirezaGeometryManagerDataEntity(String name, DataObjectContainer container)
            : base(name, container)
        {
        }
    }
}
