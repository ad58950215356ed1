using Melmedex.Prireza.CoreDotNet;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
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
