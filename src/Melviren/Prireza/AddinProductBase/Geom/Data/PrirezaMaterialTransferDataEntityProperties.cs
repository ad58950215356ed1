using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Registry;
using Melmedex.Core.Database;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
	/// <summary>Generated entity property definition class for entity with type name='PrirezaMaterialTransferDataEntity'.</summary>
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public static class PrirezaMaterialTransferDataEntityProperties
	{		
		public const string Location = "Location";
	}
}
