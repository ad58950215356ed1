using System;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
    /// <summary>
    /// Encapsulates read access to the properties of a PrirezaGeometryData entity.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class PrirezaGeometryDataEntityReader
    {
        public const string TypeString = "PrirezaGeometryData";

        protected readonly DataReference _entity;

        private readonly IReadDataModel _project;

        public PrirezaGeometryDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
                throw new ArgumentException("Expected entity of type " + TypeString +
                    ", got " + entityReference.DataIdentifier, "entityReference");
            _entity = entityReference;
            _project = project;
        }

        public string PrirezaGeometryAcisRelativePath
        {
            get { return (string)_project.GetProperty(_entity, "PrirezaGeometryAcisRelativePath"); }
        }

        public string PrirezaGeometryMetadataRelativePath
        {
            get { return (string)_project.GetProperty(_entity, "PrirezaGeometryMetadataRelativePath"); }
        }

        public string PrirezaGeometryFileRelativePath
        {
            get { return (string)_project.GetProperty(_entity, "PrirezaGeometryFileRelativePath"); }
        }

        /// <summary>
        /// Gets the PrirezaGeometryAcisRelativePath property of an entity.
        /// </summary>
        public static string GetPrirezaGeometryAcisRelativePath(DataReference entity, IReadDataModel project)
        {
            return new PrirezaGeometryDataEntityReader(entity, project).PrirezaGeometryAcisRelativePath;
        }

        /// <summary>
        /// Sets the PrirezaGeometryAcisRelativePath property of an entity.
        /// </summary>
        public static void SetPrirezaGeometryAcisRelativePath(DataReference entity, string PrirezaGeometryAcisRelativePath, Project project)
        {
            new PrirezaGeometryDataEntityWriter(entity, project).PrirezaGeometryAcisRelativePath = PrirezaGeometryAcisRelativePath;
        }

        /// <summary>
        /// Gets the PrirezaGeometryMetadataRelativePath property of an entity.
        /// </summary>
        public static string GetPrirezaGeometryMetadataRelativePath(DataReference entity, IReadDataModel project)
        {
            return new PrirezaGeometryDataEntityReader(entity, project).PrirezaGeometryMetadataRelativePath;
        }

        /// <summary>
        /// Sets the PrirezaGeometryMetadataRelativePath property of an entity.
        /// </summary>
        public static void SetPrirezaGeometryMetadataRelativePath(DataReference entity, string PrirezaGeometryMetadataRelativePath, Project project)
        {
            new PrirezaGeometryDataEntityWriter(entity, project).PrirezaGeometryMetadataRelativePath = PrirezaGeometryMetadataRelativePath;
        }

        /// <summary>
        /// Gets the PrirezaGeometryFileRelativePath property of an entity.
        /// </summary>
        public static string GetPrirezaGeometryFileRelativePath(DataReference entity, IReadDataModel project)
        {
            return new PrirezaGeometryDataEntityReader(entity, project).PrirezaGeometryFileRelativePath;
        }

        /// <summary>
        /// Sets the PrirezaGeometryFileRelativePath property of an entity.
        /// </summary>
        public static void SetPrirezaGeometryFileRelativePath(DataReference entity, string PrirezaGeometryFileRelativePath, Project project)
        {
            new PrirezaGeometryDataEntityWriter(entity, project).PrirezaGeometryFileRelativePath = PrirezaGeometryFileRelativePath;
        }
    }
}
