using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
	/// <summary>Generated entity property definition class for entity with type name='PrirezaCADDataEntity'.</summary>
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public static class PrirezaCADDataEntityProperties
	{
		public const string Location = "Location";
        
		public const string PrirezaProductName = "PrirezaProductName";

        public const string PrirezaSystemType = "PrirezaSystemType";

		public const string PrirezaProjectPath = "PrirezaProjectPath";
	}
}
