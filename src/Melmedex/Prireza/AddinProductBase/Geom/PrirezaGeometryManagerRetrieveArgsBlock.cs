/*
 * Builds a Block named RetrieveArgs. It holds a results folder and a downstream engineering data
 * flag, and the constructor writes both into itself as fields.
 */
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    public class PrirezaGeometryManagerRetrieveArgsBlock : Block
    {
        private string _resultsFolder;
        public string ResultsFolder { get { return _resultsFolder; } }

        private bool _usingEngData;
        public bool DownstreamEngineeringDataLinkExists { get { return _usingEngData; } }

        /// <summary>
        /// bUsingEnggData defaults to false. The data provider entity passes only the directory, so
        /// its block always carries false.
        /// </summary>
        public PrirezaGeometryManagerRetrieveArgsBlock( string resultsFolder, bool bUsingEnggData = false) : base("RetrieveArgs")
        {
            _resultsFolder = resultsFolder;
            _usingEngData = bUsingEnggData;

            // Ensure the child class' InjectFieldsInto is called
            this.InjectFieldsInto(this);
        }

        /// <summary>
        /// These field names are the keys that appear in the serialized block.
        /// </summary>
        public override void InjectFieldsInto(Block block)
        {
            block.Add("ResultsFolder", _resultsFolder);
            block.Add("DownstreamEngineeringDataLinkExists", _usingEngData);
        }
    }
}
