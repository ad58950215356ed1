/*
 * Builds a block named RetrieveArgs that carries the single design-point results directory and the
 * desktop project's relative path. The constructor stores both values first and then injects them
 * under SingleDPResultsFolder and DesktopProjectRelPath. The fields must be assigned before
 * InjectFieldsInto runs, or the block would receive nulls.
 */
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase.Em
{
    public class EMSolutionOutputRetrieveArgsBlock : Block
    {
        public EMSolutionOutputRetrieveArgsBlock(string singleDPResultsDir, string desktopProjectRelPath)
            : base("RetrieveArgs")
        {
            _singleDPResultsDirPath = singleDPResultsDir;
            _desktopProjectRelPath = desktopProjectRelPath;
            InjectFieldsInto(this);
        }

        public string SingleDPResultsDirectory
        {
            get { return _singleDPResultsDirPath; }
        }

        public string DesktopProjectRelativePath
        {
            get { return _desktopProjectRelPath; }
        }

        /// <summary>
        /// Can also add the same two entries to any other block.
        /// </summary>
        public override void InjectFieldsInto(Block block)
        {
            block.Add("SingleDPResultsFolder", _singleDPResultsDirPath);
            block.Add("DesktopProjectRelPath", _desktopProjectRelPath);
        }

        string _singleDPResultsDirPath;
        string _desktopProjectRelPath;
    }
}
