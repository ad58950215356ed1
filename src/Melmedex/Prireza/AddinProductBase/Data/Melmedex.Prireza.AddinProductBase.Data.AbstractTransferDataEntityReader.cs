using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Data {
  using System.CodeDom.Compiler;
  
  /// <summary>
    /// <para> Type AbstractTransferData</para>
    /// </summary>
  [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class AbstractTransferDataEntityReader {
    
    /// <summary>
      /// Type string that your entity needs to register
      /// </summary>
    public const string TypeString = "AbstractTransferData";
    
    /// <summary>
      /// The entity reference
      /// </summary>
    protected readonly DataReference _entity;
    
    /// <summary>
      /// The project from which this reader reads
      /// </summary>
    private readonly IReadDataModel _project;
    
    /// <summary>
      /// Constructs a reader from an entity reference and a project which can interpret that reference 
      /// </summary>
      /// <param name="entityReference">The reference to the entity which is this class, this is ussually the answer from queryEntityTyped()</param>
      /// <param name="project">The project which can interpret and read from the reference, usually the contextReadonly.Project</param>
    public AbstractTransferDataEntityReader(DataReference entityReference, IReadDataModel project) {
      System.Diagnostics.Debug.Assert(project != null, "project == null");
      if ((entityReference.Type != TypeString)) {
        throw new System.ArgumentException(("Expected entity of type AbstractTransferData, got " + entityReference.DataIdentifier), "entityReference");
      }
      this._entity = entityReference;
      this._project = project;
    }
    
    /// <summary>
      /// User-friendly property with documentation.
      /// </summary>
    public string RelativeStorageDirectory {
      get {
        object property;
        property = this._project.GetProperty(this._entity, "RelativeStorageDirectory");
        return ((string)(property));
      }
    }
    
    /// <summary>
      /// Property Getter 
      /// </summary>
      /// <param name="entity">The entity reference for this query (usually from query entity typed)</param>
      /// <param name="project">The project which can read the data for this entity (usually context.Project)</param>
      /// <returns>The property value</returns>
    public static string GetRelativeStorageDirectory(DataReference entity, IReadDataModel project) {
      AbstractTransferDataEntityReader reader = new AbstractTransferDataEntityReader(entity, project);
      return reader.RelativeStorageDirectory;
    }
    
    /// <summary>
      /// Property Setter 
      /// </summary>
      /// <param name="entity">The entity reference for this query (usually from query entity typed)</param>
      /// <param name="project">The project in which to write the property</param>
      /// <param name="RelativeStorageDirectory">The new value for this property.</param>
    public static void SetRelativeStorageDirectory(DataReference entity, string RelativeStorageDirectory, Project project) {
      AbstractTransferDataEntityWriter writer = new AbstractTransferDataEntityWriter(entity, project);
      writer.RelativeStorageDirectory = RelativeStorageDirectory;
    }
  }
}
