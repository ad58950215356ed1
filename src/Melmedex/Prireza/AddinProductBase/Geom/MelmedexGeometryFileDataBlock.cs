/*
 * Carries a geometry file path and an option dictionary as a Block named MelmedexGeometryFileData.
 * The constructor stores both values and immediately writes them into itself as the fields
 * GeometryFilePath and Options.
 */
using System.Collections.Generic;
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    public class MelmedexGeometryFileDataBlock : Block
    {
        /// <summary>
        /// These initial values are always replaced by the constructor's arguments.
        /// </summary>
        private string _geomFile = "";
        private Dictionary<string, object> _options = new Dictionary<string, object>();
        public MelmedexGeometryFileDataBlock(string geomFilePath, Dictionary<string, object> options) : base("MelmedexGeometryFileData")
        {
            _geomFile = geomFilePath;
            // Only the reference is kept, so the dictionary is not copied. Later changes the
            // caller makes to it are visible through Options.
            _options = options;
            // Ensure the child class' InjectFieldsInto is called
            this.InjectFieldsInto(this);
        }

        public override void InjectFieldsInto(Block block)
        {
            block.Add("GeometryFilePath", GeometryFile);
            block.AddDictionary("Options", Options);
        }

        /// <summary>
        /// Get the actual file name 
        /// </summary>
        public string GeometryFile
        {
            get { return _geomFile; }
        }

        public Dictionary<string, object> Options
        {
            get { return _options; }
        }

    }
}
