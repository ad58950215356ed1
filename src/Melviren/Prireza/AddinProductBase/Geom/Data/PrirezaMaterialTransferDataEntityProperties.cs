using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
	/// <summary>Generated entity property definition class for entity with type name='PrirezaMaterialTransferDataEntity'.</summary>
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public static class PrirezaMaterialTransferDataEntityProperties
	{		
		public const string Location = "Location";
	}
}
