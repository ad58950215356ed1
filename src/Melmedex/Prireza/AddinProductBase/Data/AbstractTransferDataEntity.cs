/*
 * Holds a transfer data object's relative storage directory and can render the entity's project
 * properties as a plain-text dump. ConvertToText first writes a separator and the entity type. It
 * then takes a read lock on the owning container and lists each property the project reports for
 * this entity, except DisplayText, as a Property/Value pair under its own separator line. The
 * DataEntityMethod attribute ties the ConvertToText method name to a command type.
 */
using System.Collections.Generic;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Entities.Attributes;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Utilities.Collections;
using System.Text;

namespace Melmedex.Prireza.AddinProductBase.Data
{
    [DataEntityMethod("ConvertToText", typeof(ConvertAbstractTransferDataToTextCommand))]
    public class AbstractTransferDataEntity : DataObject
    {
        /// <summary>
        /// Read-only in the spec. Only the three-argument constructor sets it; the two-argument
        /// constructor leaves it as the empty string.
        /// </summary>
        [Melmedex.Core.DataSpecs.Spec(
            Exposure = Melmedex.Core.DataSpecs.ExposureLevel.WORKBENCH,
            Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER,
            Access = Melmedex.Core.DataSpecs.SpecAccess.READ_ONLY)]
        public string RelativeStorageDirectory = "";

        public AbstractTransferDataEntity(string name, string storageRelativeDir, DataObjectContainer container)
            : base(name, container)
        {
            RelativeStorageDirectory = storageRelativeDir;
        }

        /// <summary>
        /// Create new Melmedex Transfer Data                
        /// </summary>
        /// <param name="name">name on Wb tree</param>
        /// <param name="container">container of this entity</param>
        public AbstractTransferDataEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }

        /// <summary>
        /// Converts abstract transfer data to text.
        /// </summary>
        public virtual string ConvertToText(IQueryContext context)
        {
            StringBuilder contents = new StringBuilder();

            contents.AppendLine("====================================================");
            contents.AppendLine("EntityType = " + TypeString);

            // Properties are read inside the container's read lock. The using block releases the
            // lock even if GetProperties throws.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                ReadOnlyDictionary<string, object> spec = context.Project.GetProperties(this.GetDataReference());
                foreach (KeyValuePair<string, object> pair in spec)
                {
                    // DisplayText is left out of the dump. Any other key, for example X with value
                    // 5, adds a separator, "Property = X" and "Value = 5". A null value prints as
                    // "Value = " because string concatenation treats null as empty.
                    if (pair.Key == "DisplayText")
                    {
                        continue;
                    }
                    contents.AppendLine("----------------------------------------------------");
                    contents.AppendLine("Property = " + pair.Key);
                    contents.AppendLine("Value = " + pair.Value);
                }
            }
            return contents.ToString();
        }
    }
}
