using System.CodeDom.Compiler;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaMaterialTransferDataProviderEntityReader {
	
		public const string TypeString = "MatML31";
		
		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;
		
		public PrirezaMaterialTransferDataProviderEntityReader(DataReference entityReference, IReadDataModel project)
		{
		    if (entityReference.Type != PrirezaMaterialTransferDataProviderEntityReader.TypeString) {
		        throw new System.ArgumentException("Expected entity of type MatML31, got " + entityReference.DataIdentifier.ToString(), "entityReference");
		    }
		    _entity = entityReference;
		    _project = project;
		}
	}
}
