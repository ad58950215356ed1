using System.CodeDom.Compiler;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaMaterialTransferDataProviderEntityWriter : PrirezaMaterialTransferDataProviderEntityReader
	{
		private readonly Project _project;
		
		public PrirezaMaterialTransferDataProviderEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
		{
		    _project = project;
		}
	}
}
