using Melmedex.Prireza.CoreDotNet;
using Melmedex.Prireza.CoreDotNet.ModuleObjects;
using Melmedex.Prireza.CoreDotNet.ModuleObjects.BuiltInTypes;
using Melmedex.Core;
using Melmedex.Core.Application;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.IO.FileSystem;
using Melmedex.Core.ProductDataModel;
using System.CodeDom.Compiler;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public static class EMSolutionOutputDataEntityProperties
	{
		public const string PrirezaTransferXMLString = "PrirezaTransferXMLString";
        public const string PrirezaProjectResultsFolderAtCurrentDP = "PrirezaProjectResultsFolderAtCurrentDP";
    }

}
