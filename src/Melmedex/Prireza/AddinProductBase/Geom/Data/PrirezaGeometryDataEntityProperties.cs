using Melmedex.Prireza.CoreDotNet;
using Melmedex.Prireza.CoreDotNet.ModuleObjects;
using Melmedex.Prireza.CoreDotNet.ModuleObjects.BuiltInTypes;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.IO.FileSystem;
using Melmedex.Core.ProductDataModel;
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
