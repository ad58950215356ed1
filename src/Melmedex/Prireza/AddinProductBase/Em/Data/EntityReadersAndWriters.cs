using System;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaForceAndMomentDataObjectEntityReader
	{
		protected readonly DataReference _entity;
		readonly IReadDataModel _project;

		public const string TypeString = "PrirezaForceAndMomentDataObject";

		public PrirezaForceAndMomentDataObjectEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
				throw new ArgumentException(
					"Expected entity of type PrirezaForceAndMomentDataObject, got " + entityReference.DataIdentifier, "entityReference");

			_entity = entityReference;
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaForceAndMomentDataObjectEntityWriter : PrirezaForceAndMomentDataObjectEntityReader
	{
		readonly Project _project;

		public PrirezaForceAndMomentDataObjectEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaForceDataObjectEntityReader
	{
		protected readonly DataReference _entity;
		readonly IReadDataModel _project;

		public const string TypeString = "PrirezaForceDataObject";

		public PrirezaForceDataObjectEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
				throw new ArgumentException(
					"Expected entity of type PrirezaForceDataObject, got " + entityReference.DataIdentifier, "entityReference");

			_entity = entityReference;
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaForceDataObjectEntityWriter : PrirezaForceDataObjectEntityReader
	{
		readonly Project _project;

		public PrirezaForceDataObjectEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class EMSolutionOutputDataEntityReader
	{
		protected readonly DataReference _entity;
		readonly IReadDataModel _project;

		public const string TypeString = "EMSolutionOutputData";

		public EMSolutionOutputDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
				throw new ArgumentException(
					"Expected entity of type EMSolutionOutputData, got " + entityReference.DataIdentifier, "entityReference");

			_entity = entityReference;
			_project = project;
		}

		public string PrirezaTransferXMLString
		{
			get
			{
				return  (string) _project.GetProperty(_entity, "PrirezaTransferXMLString");
			}
		}

		public string PrirezaProjectResultsFolderAtCurrentDP
		{
			get
			{
				return  (string) _project.GetProperty(_entity, "PrirezaProjectResultsFolderAtCurrentDP");
			}
		}

		public static string GetPrirezaTransferXMLString(DataReference entity, IReadDataModel project)
		{
			return new EMSolutionOutputDataEntityReader(entity, project).PrirezaTransferXMLString;
		}

		public static void SetPrirezaTransferXMLString(DataReference entity, string PrirezaTransferXMLString, Project project)
		{
			new EMSolutionOutputDataEntityWriter(entity, project).PrirezaTransferXMLString = PrirezaTransferXMLString;
		}

		public static string GetPrirezaProjectResultsFolderAtCurrentDP(DataReference entity, IReadDataModel project)
		{
			return new EMSolutionOutputDataEntityReader(entity, project).PrirezaProjectResultsFolderAtCurrentDP;
		}

		public static void SetPrirezaProjectResultsFolderAtCurrentDP(DataReference entity, string PrirezaProjectResultsFolderAtCurrentDP, Project project)
		{
			new EMSolutionOutputDataEntityWriter(entity, project).PrirezaProjectResultsFolderAtCurrentDP = PrirezaProjectResultsFolderAtCurrentDP;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class EMSolutionOutputDataEntityWriter : EMSolutionOutputDataEntityReader
	{
		readonly Project _project;

		public EMSolutionOutputDataEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}

		public new string PrirezaTransferXMLString
		{
			get
			{
				return base.PrirezaTransferXMLString;
			}
			set
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("PrirezaTransferXMLString", value);
				_project.SetProperties(_entity, props);
			}
		}

		public new string PrirezaProjectResultsFolderAtCurrentDP
		{
			get
			{
				return base.PrirezaProjectResultsFolderAtCurrentDP;
			}
			set
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("PrirezaProjectResultsFolderAtCurrentDP", value);
				_project.SetProperties(_entity, props);
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaHeatLossDataObjectEntityReader
	{
		protected readonly DataReference _entity;
		readonly IReadDataModel _project;

		public const string TypeString = "PrirezaHeatLossDataObject";

		public PrirezaHeatLossDataObjectEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
				throw new ArgumentException(
					"Expected entity of type PrirezaHeatLossDataObject, got " + entityReference.DataIdentifier, "entityReference");

			_entity = entityReference;
			_project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class PrirezaHeatLossDataObjectEntityWriter : PrirezaHeatLossDataObjectEntityReader
	{
		readonly Project _project;

		public PrirezaHeatLossDataObjectEntityWriter(DataReference entityReference, Project project)
			: base(entityReference, project)
		{
			_project = project;
		}
	}
}
