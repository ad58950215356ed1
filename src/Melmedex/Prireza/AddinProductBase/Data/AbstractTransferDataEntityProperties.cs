using Melmedex.Prireza.AddinProductBase;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Prireza.AddinProductBase.Data
{
	/// <summary>Generated entity property definition class for entity with type name='PrirezaTransferDataEntity'.</summary>
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class AbstractTransferDataEntityProperties
    {
        public const string RelativeStorageDirectory = "RelativeStorageDirectory";
    }
}
