using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaCADDataEntityWriter : PrirezaCADDataEntityReader
	{
		private readonly Project _project;
		
		public PrirezaCADDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
		{
		    _project = project;
		}
		
		/// <summary>The specifies the location of the CAD file for an PrirezaCADObject.</summary>
		public new string Location
		{
			get
			{
		        return base.Location;
			}
			set
			{
		        var rdPropertyNameValues = new Dictionary<string, object>();
		        rdPropertyNameValues.Add("Location", value);
		        _project.SetProperties(_entity, rdPropertyNameValues);
			}
		}
		
		/// <summary></summary>
		public new string PrirezaProductName
		{
			get
			{
		        return base.PrirezaProductName;
			}
			set
			{
		        var rdPropertyNameValues = new Dictionary<string, object>();
		        rdPropertyNameValues.Add("PrirezaProductName", value);
		        _project.SetProperties(_entity, rdPropertyNameValues);
			}
		}
		
		/// <summary></summary>
		public new string PrirezaSystemType
		{
			get
			{
		        return base.PrirezaSystemType;
			}
			set
			{
		        var rdPropertyNameValues = new Dictionary<string, object>();
		        rdPropertyNameValues.Add("PrirezaSystemType", value);
		        _project.SetProperties(_entity, rdPropertyNameValues);
			}
		}
		
		/// <summary></summary>
		public new string PrirezaProjectPath
		{
			get
			{
		        return base.PrirezaProjectPath;
			}
			set
			{
		        var rdPropertyNameValues = new Dictionary<string, object>();
		        rdPropertyNameValues.Add("PrirezaProjectPath", value);
		        _project.SetProperties(_entity, rdPropertyNameValues);
			}
		}
	}
}
