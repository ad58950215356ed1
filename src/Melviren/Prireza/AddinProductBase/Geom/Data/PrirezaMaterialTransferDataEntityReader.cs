using System.CodeDom.Compiler;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaMaterialTransferDataEntityReader {
	
		public const string TypeString = "PrirezaMatML31";
		
		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;
		
		public PrirezaMaterialTransferDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
		    if (entityReference.Type != PrirezaMaterialTransferDataEntityReader.TypeString) {
		        throw new System.ArgumentException("Expected entity of type PrirezaMatML31, got " + entityReference.DataIdentifier.ToString(), "entityReference");
		    }
		    _entity = entityReference;
		    _project = project;
		}
		
		/// <summary>Specifies the location of the generated or transferred data file.</summary>
		public string Location
		{
			get
			{
		        return (string)_project.GetProperty(_entity, "Location");
			}
		}
		
		/// <summary>Specifies the location of the generated or transferred data file.</summary>
		public static string GetLocation(DataReference entity, IReadDataModel project)
		{
			return new PrirezaMaterialTransferDataEntityReader(entity, project).Location;
		}
		
		/// <summary>Specifies the location of the generated or transferred data file.</summary>
		public static void SetLocation(DataReference entity, string Location, Project project)
		{
			new PrirezaMaterialTransferDataEntityWriter(entity, project).Location = Location;
		}
	}
}
