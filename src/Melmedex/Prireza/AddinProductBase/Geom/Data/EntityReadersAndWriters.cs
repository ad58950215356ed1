using System;
using System.Collections.Generic;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.Commands;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaGeometryDataEntityWriter : PrirezaGeometryDataEntityReader
	{
		readonly Project _project;

		public PrirezaGeometryDataEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}

		public new string PrirezaGeometryAcisRelativePath
		{
			get
			{
				return base.PrirezaGeometryAcisRelativePath;
			}
			set
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("PrirezaGeometryAcisRelativePath", value);
				_project.SetProperties(_entity, props);
			}
		}

		public new string PrirezaGeometryMetadataRelativePath
		{
			get
			{
				return base.PrirezaGeometryMetadataRelativePath;
			}
			set
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("PrirezaGeometryMetadataRelativePath", value);
				_project.SetProperties(_entity, props);
			}
		}

		public new string PrirezaGeometryFileRelativePath
		{
			get
			{
				return base.PrirezaGeometryFileRelativePath;
			}
			set
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("PrirezaGeometryFileRelativePath", value);
				_project.SetProperties(_entity, props);
			}
		}

	}
}

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaGeometryManagerDataProviderEntityReader
	{
		protected readonly DataReference _entity;
		readonly IReadDataModel _project;

		public const string TypeString = "PrirezaGeometryManagerDataObject";

		public PrirezaGeometryManagerDataProviderEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
				throw new ArgumentException(
					"Expected entity of type PrirezaGeometryManagerDataObject, got " + entityReference.DataIdentifier, "entityReference");

			_entity = entityReference;
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaGeometryManagerDataProviderEntityWriter : PrirezaGeometryManagerDataProviderEntityReader
	{
		readonly Project _project;

		public PrirezaGeometryManagerDataProviderEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}
	}
}
