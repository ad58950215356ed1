using System;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Data {
  
  using System.CodeDom.Compiler;
  
  /// <summary>
    /// <para> Type AbstractTransferData</para>
    /// </summary>
  [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class AbstractTransferDataEntityWriter : AbstractTransferDataEntityReader {
    
    /// <summary>
      /// The project to which this reader writes
      /// </summary>
    private readonly Project _project;
    
    /// <summary>
      /// Constructs a writer from an entity reference and a project which can writer into the referenced entity
      /// </summary>
      /// <param name="entityReference">The reference to the entity which is this class, this is ussually the answer from queryEntityTyped()</param>
      /// <param name="project">The project which can interpret and write the reference, usually the context.Project</param>
    public AbstractTransferDataEntityWriter(DataReference entityReference, Project project) : 
        base(entityReference, project) {
      this._project = project;
    }
    
    /// <summary>
      /// User-friendly property with documentation.
      /// </summary>
    public new string RelativeStorageDirectory {
      get {
        return base.RelativeStorageDirectory;
      }
      set {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add("RelativeStorageDirectory", value);
        this._project.SetProperties(this._entity, properties);
      }
    }
  }
}
