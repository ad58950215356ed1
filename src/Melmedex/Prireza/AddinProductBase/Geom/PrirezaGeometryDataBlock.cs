/*
 * Packages three geometry file paths as an argument block named "PrirezaGeometryManagerData",
 * filling its entries when it is constructed; the same entries can also be copied into another
 * block.
 */
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    /// <summary>
    /// Argument block holding the three geometry file paths under the keys AcisFilePath,
    /// MetadataFilePath and PrirezaGeometryFilePath.
    /// </summary>
    public class PrirezaGeometryDataBlock : Block
    {
        private string _acisFile;
        private string _metadataFile;
        private string _prirezaGeometryFile;

        public PrirezaGeometryDataBlock(string acisPath, string metadataPath, string prirezaGeometryPath)
            : base("PrirezaGeometryManagerData")
        {
            this._acisFile = acisPath;
            this._metadataFile = metadataPath;
            this._prirezaGeometryFile = prirezaGeometryPath;
            // The fields are assigned before this call so that the entries added carry the passed
            // paths; calling it any earlier would add nulls.
            InjectFieldsInto(this);
        }
        public override void InjectFieldsInto(Block block)
        {
            // Adds the three entries to whichever block is passed in, so passing a different block
            // copies these paths into it under the same keys.
            block.Add("AcisFilePath", _acisFile);
            block.Add("MetadataFilePath", _metadataFile);
            block.Add("PrirezaGeometryFilePath", _prirezaGeometryFile);
        }

        public string AcisFile
        {
            get { return _acisFile; }
        }
        public string MetadataFile
        {
            get { return _metadataFile; }
        }
        public string PrirezaGeometryFile
        {
            get { return _prirezaGeometryFile; }
        }
    }
}
