using System.CodeDom.Compiler;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaCADDataEntityReader {
	
		public const string TypeString = "PrirezaCADDataEntity";
		
		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;
		
		public PrirezaCADDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
		    if (entityReference.Type != PrirezaCADDataEntityReader.TypeString) {
		        throw new System.ArgumentException("Expected entity of type PrirezaCADDataEntity, got " + entityReference.DataIdentifier.ToString(), "entityReference");
		    }
		    _entity = entityReference;
		    _project = project;
		}
		
		/// <summary>The specifies the location of the CAD file for an PrirezaCADObject.</summary>
		public string Location
		{
			get
			{
		        return (string)_project.GetProperty(_entity, "Location");
			}
		}
		
		/// <summary></summary>
		public string PrirezaProductName
		{
			get
			{
		        return (string)_project.GetProperty(_entity, "PrirezaProductName");
			}
		}
		
		/// <summary></summary>
		public string PrirezaSystemType
		{
			get
			{
		        return (string)_project.GetProperty(_entity, "PrirezaSystemType");
			}
		}
		
		/// <summary></summary>
		public string PrirezaProjectPath
		{
			get
			{
		        return (string)_project.GetProperty(_entity, "PrirezaProjectPath");
			}
		}
		
		/// <summary>The specifies the location of the CAD file for an PrirezaCADObject.</summary>
		public static string GetLocation(DataReference entity, IReadDataModel project)
		{
			return new PrirezaCADDataEntityReader(entity, project).Location;
		}
		
		/// <summary>The specifies the location of the CAD file for an PrirezaCADObject.</summary>
		public static void SetLocation(DataReference entity, string Location, Project project)
		{
			new PrirezaCADDataEntityWriter(entity, project).Location = Location;
		}
		
		/// <summary></summary>
		public static string GetPrirezaProductName(DataReference entity, IReadDataModel project)
		{
			return new PrirezaCADDataEntityReader(entity, project).PrirezaProductName;
		}
		
		/// <summary></summary>
		public static void SetPrirezaProductName(DataReference entity, string PrirezaProductName, Project project)
		{
			new PrirezaCADDataEntityWriter(entity, project).PrirezaProductName = PrirezaProductName;
		}
		
		/// <summary></summary>
		public static string GetPrirezaSystemType(DataReference entity, IReadDataModel project)
		{
			return new PrirezaCADDataEntityReader(entity, project).PrirezaSystemType;
		}
		
		/// <summary></summary>
		public static void SetPrirezaSystemType(DataReference entity, string PrirezaSystemType, Project project)
		{
			new PrirezaCADDataEntityWriter(entity, project).PrirezaSystemType = PrirezaSystemType;
		}
		
		/// <summary></summary>
		public static string GetPrirezaProjectPath(DataReference entity, IReadDataModel project)
		{
			return new PrirezaCADDataEntityReader(entity, project).PrirezaProjectPath;
		}
		
		/// <summary></summary>
		public static void SetPrirezaProjectPath(DataReference entity, string PrirezaProjectPath, Project project)
		{
			new PrirezaCADDataEntityWriter(entity, project).PrirezaProjectPath = PrirezaProjectPath;
		}
	}
}
