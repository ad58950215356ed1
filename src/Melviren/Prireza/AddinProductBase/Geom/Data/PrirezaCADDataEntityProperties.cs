using Melmedex.Core.Project;
using Melmedex.Core.DataModel;
using Melmedex.Core.Registry;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Database;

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
