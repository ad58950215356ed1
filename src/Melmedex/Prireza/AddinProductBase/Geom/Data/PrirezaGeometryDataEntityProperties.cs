using Melmedex.Prireza.CoreDotNet;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using System.CodeDom.Compiler;

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public static class PrirezaGeometryDataEntityProperties
	{
		public const string PrirezaGeometryAcisRelativePath = "PrirezaGeometryAcisRelativePath";
		public const string PrirezaGeometryMetadataRelativePath = "PrirezaGeometryMetadataRelativePath";
		public const string PrirezaGeometryFileRelativePath = "PrirezaGeometryFileRelativePath";
    }
}
