using System.Collections.Generic;
using System.Linq;

using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Prireza.Core.Util;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Prireza.Core.Debug;
using Melmedex.Prireza.Core.Exceptions;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Core.DataModel;
using Melmedex.Prireza.AddinProductBase.Geom.Data;
using Melmedex.Utilities.Collections;
using System.IO;
using Melmedex.Core.Locale;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    /// <summary>
    /// Input definition for transfers whose provider type is PrirezaGeometryManagerDataObject; it
    /// turns the three relative path properties of the transferred entity into absolute paths for
    /// the downstream block.
    /// </summary>
    public class PrirezaGeometryManagerInputDefinition : AbstractTransferInputDefinition
    {
        public PrirezaGeometryManagerInputDefinition() : base("PrirezaGeometryManagerDataObject")
        {
            
        }

        /// <summary>
        /// Each of the three paths is read on its own, so a missing or empty property leaves only
        /// that path as an empty string and never stops the block from being built.
        /// </summary>
        public override Block CreatBlockForDesktop(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system, string strDownstreamSystem)
        {
            // Retrieve properties from the given DataReference
            var propDict = DataEntityUtil.GetEntityProperties(context, transferEntityRef);
            // The path to the raw transferred data will be passed to the CABlock
            var strAcisPath = "";
            try
            {
                // Properties are stored by our service as being on the root level of the transfered entity,
                // so using null path should access them
                var strAcisPathProp = DataEntityUtil.GetProperty<string>(propDict, "PrirezaGeometryAcisRelativePath");
                // Our flow will name it according to system type and entityname, so our transfer will effectively
                // have a unique name
                Logger.Log(MessageSeverityLevel.ENGINEERING, "Using " + strAcisPathProp + " for PrirezaGeometryAcisRelativePath\n");
                // An empty relative path is not resolved, because resolving it against the project
                // files folder would give a real directory instead of "no file".
                if (null != strAcisPathProp && strAcisPathProp.Length > 0)
                {
                    strAcisPath = Addin.AbsolutePathFromProjectFilesRelative(strAcisPathProp);
                }
            }
            catch (PropertyMissingException e)
            {
                // A missing property is logged and not rethrown, so older entities without this
                // property still produce a block.
                Logger.Log(MessageSeverityLevel.ENGINEERING, "PrirezaGeometryMgrInputDef: " + e.ToString() + " using empty string\n");
            }

            var strMetadataPath = "";
            try
            {
                // Properties are stored by our service as being on the root level of the transfered entity,
                // so using null path should access them
                var strMetadataPathProp = DataEntityUtil.GetProperty<string>(propDict, "PrirezaGeometryMetadataRelativePath");
                // Our flow will name it according to system type and entityname, so our transfer will effectively
                // have a unique name
                Logger.Log(MessageSeverityLevel.ENGINEERING, "Using " + strMetadataPathProp + " for PrirezaGeometryMetadataRelativePath\n");
                if (null != strMetadataPathProp && strMetadataPathProp.Length > 0)
                {
                    strMetadataPath = Addin.AbsolutePathFromProjectFilesRelative(strMetadataPathProp);
                }
            }
            catch (PropertyMissingException e)
            {
                // Same fallback as the ACIS path: the metadata path stays empty when the property
                // is absent.
                Logger.Log(MessageSeverityLevel.ENGINEERING, "PrirezaGeometryMgrInputDef: " + e.ToString() + " using empty string\n");
            }

            string strGeometryFile = "";
            try
            {
                // Properties are stored by our service as being on the root level of the transfered entity,
                // so using null path should access them
                string strGeometryFileProp = DataEntityUtil.GetProperty<string>(propDict, "PrirezaGeometryFileRelativePath");
                // Our flow will name it according to system type and entityname, so our transfer will effectively
                // have a unique name
                Logger.Log(MessageSeverityLevel.ENGINEERING, "Using " + strGeometryFileProp + " for PrirezaGeometryFileRelativePath\n");
                if (null != strGeometryFileProp && strGeometryFileProp.Length > 0)
                {
                    strGeometryFile = Addin.AbsolutePathFromProjectFilesRelative(strGeometryFileProp);
                }
            }
            catch (PropertyMissingException e)
            {
                // Same fallback again: the geometry file path stays empty when the property is
                // absent.
                Logger.Log(MessageSeverityLevel.ENGINEERING, "PrirezaGeometryMgrInputDef: " + e.ToString() + " using empty string\n");
            }

            // Return the block, allowing the AbstractTransferDataProvider to pick up the data retrieved by the process
            return new PrirezaGeometryDataBlock(strAcisPath, strMetadataPath, strGeometryFile);
        }

        /// <summary>
        /// Add Dict that search path for File relationships within Transferred Data Entity
        /// </summary>
        /// <param name="context"></param>
        /// <param name="transferEntityRef"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<string, object> ExtraArgumentsForUpstreamAcquire(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system)
        {
            // The DataType value must match the tag used to look up file relationships; a mismatch
            // means the upstream files are not found.
            return new System.Collections.Generic.Dictionary<string, object>
            {
                // From PrirezaGeometryManagerDataEntity
                { "DataType", "PrirezaGeometryManagerInputFiles" } // tag in filerelationships.xml
            };
        }
    }
}
