using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaMaterialTransferDataEntityWriter : PrirezaMaterialTransferDataEntityReader
	{
		private readonly Project _project;
		
		public PrirezaMaterialTransferDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
		{
		    _project = project;
		}
		
		/// <summary>Specifies the location of the generated or transferred data file.</summary>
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
	}
}
