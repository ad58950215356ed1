using System;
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
    /// Same option collection as MelmedexGeometryFileInputDefinition, but for
    /// PrirezaCADGeometryEntity transfers, and the file is passed on without any material rewrite.
    /// </summary>
    public class CADIntegrationFileInputDefinition : AbstractTransferInputDefinition
    {
        /// <summary>
        /// The allowed value types must be kept in step with MelmedexGeometryFileInputDefinition so
        /// that both inputs produce the same option sets.
        /// </summary>
        private static Set<Type> gAllowableValueTypes;
        static CADIntegrationFileInputDefinition()
        {
            gAllowableValueTypes = new Set<Type>();
            gAllowableValueTypes.Add(typeof(bool));
            gAllowableValueTypes.Add(typeof(string));
            gAllowableValueTypes.Add(typeof(short));
            gAllowableValueTypes.Add(typeof(int));
            gAllowableValueTypes.Add(typeof(long));
            gAllowableValueTypes.Add(typeof(double));
            gAllowableValueTypes.Add(typeof(float));
        }

        public CADIntegrationFileInputDefinition() : base("PrirezaCADGeometryEntity")
        {

        }

        public override Block CreatBlockForDesktop(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system, string strDownstreamSystem)
        {
            // Retrieve properties from the given DataReference
            var propDict = DataEntityUtil.GetEntityProperties(context, transferEntityRef);
            // The path to the raw transferred data will be passed to the CABlock
            var strCadFile = "";
            // A missing GeometryFilePath is logged and an empty path is passed on instead.
            try
            {
                // Properties are stored by our service as being on the root level of the transfered entity,
                // so using null path should access them
                strCadFile = DataEntityUtil.GetProperty<string>(propDict, "GeometryFilePath");
                // Our flow will name it according to system type and entityname, so our transfer will effectively
                // have a unique name
                Logger.Log(MessageSeverityLevel.ENGINEERING, "Using " + strCadFile + " for TransferFile from Melmedex Geometry provider\n");
            }
            catch (PropertyMissingException e)
            {
                Logger.Log(MessageSeverityLevel.ENGINEERING, "MelmedexCADFileInputDefinition: " + e.ToString() + " using empty path\n");
            }

            Dictionary<string, object> geomFileOptions = new Dictionary<string, object>();

            // A property is kept when its key has the GeometryImport prefix or its value has an
            // allowed type; null values are skipped.
            foreach (var prop in propDict)
            {
                if (prop.Value != null)
                {
                    bool strStart = false;
                    bool typeCheck = false;

                    if (prop.Key.StartsWith("GeometryImport"))
                    {
                        strStart = true;
                    }

                    if (gAllowableValueTypes.Contains(prop.Value.GetType()))
                    {
                        typeCheck = true;
                    }

                    if (strStart || typeCheck)
                    {
                        geomFileOptions[prop.Key] = prop.Value;
                    }
                }
            }

            // Return the block, allowing the AbstractTransferDataProvider to pick up the data retrieved by the process
            return new MelmedexGeometryFileDataBlock(strCadFile, geomFileOptions);
        }

        /// <summary>
        /// Add Dict that search path for File relationships within Transferred Data Entity
        /// </summary>
        /// <param name="context"></param>
        /// <param name="transferEntityRef"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        public override Dictionary<string, object> ExtraArgumentsForUpstreamAcquire(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system)
        {
            // This uses the same "Geometry" DataType as MelmedexGeometryFileInputDefinition, so
            // both look up the same file relationship tag.
            return new System.Collections.Generic.Dictionary<string, object>
            {
                { "DataType", "Geometry" } // tag in filerelationships.xml
            };
        }
    }
}
