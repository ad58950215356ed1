/*
 * Persisted entity for the material transfer. Its file location is derived from the relative
 * storage directory rather than stored, and its text form includes the file's contents once the
 * file exists.
 */
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.Core.Util;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using System.IO;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [DataEntity("PrirezaMatML31", Exposure = ExposureLevel.ADVANCED, Usage = SpecUsage.INTERNAL)]
    public class PrirezaMaterialTransferDataEntity : AbstractTransferDataEntity {
    
        public PrirezaMaterialTransferDataEntity(string name, string storageRelativeDir, DataObjectContainer container) : base(name, storageRelativeDir, container) { }
        public PrirezaMaterialTransferDataEntity(string name, DataObjectContainer container) : base(name, container) { }

        /// <summary>Specifies the location of the generated or transferred data file.</summary>
        [Spec(Exposure = ExposureLevel.ADVANCED, Usage = SpecUsage.INTERNAL, Access = SpecAccess.READ)]
        public string Location
        {
            // Combines the relative storage directory with the fixed file name and resolves the
            // result under the project files; for example, a storage directory "mat" gives the
            // absolute form of "mat\EBUMaterialTransfer.engd".
            get { return Addin.AbsolutePathFromProjectFilesRelative(Path.Combine(RelativeStorageDirectory, "EBUMaterialTransfer.engd")); }
            // Assigned values are discarded, so reading the property always returns the derived
            // path.
            set { }
        }

        public override string ConvertToText(IQueryContext context)
        {
            //override default behavior to include file contents
            string baseText = base.ConvertToText(context);
            // Before the material file has been retrieved there are no contents to add.
            if (!File.Exists(Location))
            {
                return baseText;
            }
            // A header line separates the base text from the raw text of the file.
            string fileContents = "\n--- File Contents --------------------------------------\n" + File.ReadAllText(Location);
            return baseText + fileContents;
        }
    }
}
