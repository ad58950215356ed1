using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Data {
  using System.CodeDom.Compiler;
  
  /// <summary>
    /// <para> Type AbstractTransferDataProvider</para>
    /// </summary>
  [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class AbstractTransferDataProviderEntityWriter : AbstractTransferDataProviderEntityReader {
    
    /// <summary>
      /// The project to which this reader writes
      /// </summary>
    private readonly Project _project;
    
    /// <summary>
      /// Constructs a writer from an entity reference and a project which can writer into the referenced entity
      /// </summary>
      /// <param name="entityReference">The reference to the entity which is this class, this is ussually the answer from queryEntityTyped()</param>
      /// <param name="project">The project which can interpret and write the reference, usually the context.Project</param>
    public AbstractTransferDataProviderEntityWriter(DataReference entityReference, Project project) : 
        base(entityReference, project) {
      this._project = project;
    }
  }
}
