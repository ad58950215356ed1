using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Data {
  using System.CodeDom.Compiler;
  
  /// <summary>
    /// <para> Type AbstractTransferDataProvider</para>
    /// </summary>
  [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class AbstractTransferDataProviderEntityReader {
    
    /// <summary>
      /// Type string that your entity needs to register
      /// </summary>
    public const string TypeString = "AbstractTransferDataProvider";
    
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
    public AbstractTransferDataProviderEntityReader(DataReference entityReference, IReadDataModel project) {
      System.Diagnostics.Debug.Assert(project != null, "project == null");
      if ((entityReference.Type != TypeString)) {
        throw new System.ArgumentException(("Expected entity of type AbstractTransferDataProvider, got " + entityReference.DataIdentifier), "entityReference");
      }
      this._entity = entityReference;
      this._project = project;
    }
  }
}
