/*
 * Argument block that carries the target path of the material file to the retrieve step, under the
 * key MatMLTargetPath.
 */
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melviren.Prireza.AddinProductBase.Geom
{
    public class PrirezaMaterialTransferRetrieveBlock : Block
    {
        private string _matlMLFilePath;

        public PrirezaMaterialTransferRetrieveBlock(string matMlFilePath)
            : base("PrirezaMaterialTransferRetrieveBlock")
        {
            _matlMLFilePath = matMlFilePath;
            // The path is stored before this call, so the added entry holds the path rather than
            // null.
            InjectFieldsInto(this);
        }
        public override void InjectFieldsInto(Block block)
        {
            block.Add("MatMLTargetPath", _matlMLFilePath);
        }

        public string MatMLTargetPath
        {
            get
            {
                return _matlMLFilePath;
            }
        }
    }
}
