using System.CodeDom.Compiler;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaCADDataProviderEntityReader {
	
		public const string TypeString = "PrirezaCADObject";
		
		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;
		
		public PrirezaCADDataProviderEntityReader(DataReference entityReference, IReadDataModel project)
		{
		    if (entityReference.Type != PrirezaCADDataProviderEntityReader.TypeString) {
		        throw new System.ArgumentException("Expected entity of type PrirezaCADObject, got " + entityReference.DataIdentifier.ToString(), "entityReference");
		    }
		    _entity = entityReference;
		    _project = project;
		}
	}
}
