using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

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
    /// Input definition for plain geometry file transfers. When the file is an .AnstSys file that
    /// assigns materials by GUID, a copy with that assignment turned off is written and passed on
    /// instead.
    /// </summary>
    class MelmedexGeometryFileInputDefinition : AbstractTransferInputDefinition
    {
        private static Set<Type> gAllowableValueTypes;
        /// <summary>
        /// Value types that are simple enough to go into the options block; values of any other
        /// type are dropped unless the key starts with GeometryImport.
        /// </summary>
        static MelmedexGeometryFileInputDefinition()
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

        public MelmedexGeometryFileInputDefinition() : base("Geometry")
        {

        }

        public override Block CreatBlockForDesktop(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system, string strDownstreamSystem)
        {
            // Retrieve properties from the given DataReference
            var propDict = DataEntityUtil.GetEntityProperties(context, transferEntityRef);
            // The path to the raw transferred data will be passed to the CABlock
            var strCadFile = "";
            // If GeometryFilePath is missing, strCadFile stays empty. FormCadFileForMatTransfer
            // then returns it unchanged, because an empty string does not end with .AnstSys.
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
            // allowed type. Null values are always skipped, because GetType would throw on them.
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

            // This runs after the options are collected so that FormCadFileForMatTransfer can
            // point the GeometryFilePath option at the rewritten file.
            strCadFile = FormCadFileForMatTransfer(strCadFile, strDownstreamSystem, geomFileOptions);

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
            return new System.Collections.Generic.Dictionary<string, object>
            {
                { "DataType", "Geometry" } // tag in filerelationships.xml
            };
        }

        /// <summary>
        /// Returns null instead of throwing on IOException, and callers treat null as "unreadable".
        /// Other exceptions, such as access denied, still propagate.
        /// </summary>
        private string GetFileText(string strFilePath)
        {
            // Read the entire file at once.  This is assumed to be the application's settings
            // file, not a file of unknown size.
            string strContents = null;
            try
            {
                strContents = File.ReadAllText(strFilePath);
            }
            catch (IOException ex)
            {
                Logger.Log(MessageSeverityLevel.ENGINEERING, "GetFileText() Error reading from " + strFilePath + "\n");
                Logger.Log(MessageSeverityLevel.ENGINEERING, "GetFileText() Message = " + ex.Message + "\n");
            }

            return strContents;
        }

        /// <summary>
        /// Returns the index of the value after the first "=" that follows
        /// ExportMaterialAssignmentByGUID and any whitespace after it, or -1. For example, in
        /// "ExportMaterialAssignmentByGUID=true" it returns 31. The "=" does not have to be next to
        /// the name; any later "=" in the text matches.
        /// </summary>
        private int GetMatlGuidArgIndex(string strBlk)
        {
            int nArgStartIndex = -1;
            string strArg = "ExportMaterialAssignmentByGUID";

            int nArgIndex = strBlk.IndexOf(strArg);
            if (nArgIndex >= 0)
            {
                int nArgValStart = nArgIndex + strArg.Length;
                int nEqIndex = strBlk.IndexOf("=", nArgValStart);
                if (nEqIndex >= nArgValStart)
                {
                    nArgStartIndex = nEqIndex + 1;
                    while (nArgStartIndex < strBlk.Length && char.IsWhiteSpace(strBlk[nArgStartIndex]))
                    {
                        nArgStartIndex++;
                    }
                }
            }

            return nArgStartIndex;
        }

        

        /// <summary>
        /// Reads the letters of the value, so "true" and "false" parse whatever non-letter follows
        /// them; any other value logs the FormatException and the result is false.
        /// </summary>
        private bool IsMaterialAssignmentByGUID(string strBlk)
        {
            bool bMatlByGuid = false;

            int nArgIndex = GetMatlGuidArgIndex(strBlk);
            if (nArgIndex >= 0)
            {
                try
                {
                    bMatlByGuid = Convert.ToBoolean(new string(strBlk.Skip(nArgIndex).TakeWhile(char.IsLetter).ToArray()));
                }
                catch (FormatException ex)
                {
                    Logger.Log(MessageSeverityLevel.ENGINEERING, "IsMaterialAssignmentByGUID() Message = " + ex.Message + "\n");
                }
            }

            if (bMatlByGuid)
            {
                Logger.Log(MessageSeverityLevel.ENGINEERING, "ExportMaterialAssignmentByGUID = " + bMatlByGuid.ToString() + "\n");
            }

            return bMatlByGuid;
        }

        /// <summary>
        /// Replaces the four characters of the value with "false". This is only called once
        /// IsMaterialAssignmentByGUID has returned true, so those four characters are assumed to be
        /// "true".
        /// </summary>
        private string ClearMaterialAssignmentByGUID(string strBlk)
        {
            string strModifiedBlk = null;

            int nArgIndex = GetMatlGuidArgIndex(strBlk);
            if (nArgIndex >= 0)
            {
                StringBuilder sbBlk = new StringBuilder(strBlk);
                try
                {
                    // Remove then Insert: "=true" becomes "=false", which makes the text one
                    // character longer.
                    sbBlk.Remove(nArgIndex, "true".Length);
                    sbBlk.Insert(nArgIndex, "false");
                    strModifiedBlk = sbBlk.ToString();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    Logger.Log(MessageSeverityLevel.ENGINEERING, "ClearMaterialAssignmentByGUID() Message = " + ex.Message + "\n");
                }
            }

            return strModifiedBlk;
        }

        /// <summary>
        /// Inserts ".to.&lt;system&gt;" before the last ".AnstSys". For example, "a/part.AnstSys"
        /// for system "Fluent" becomes "a/part.to.Fluent.AnstSys". Returns null when the extension
        /// is not found.
        /// </summary>
        private string GetNewGeomFilePath(string strGeomFilePath, string strSystemName)
        {
            string strNewGeomFilePath = null;
            int nInsertIndex = strGeomFilePath.LastIndexOf(".AnstSys");
            if (nInsertIndex >= 0)
            {
                string strInsert = ".to." + strSystemName;
                StringBuilder sbGeomFilePath = new StringBuilder(strGeomFilePath);
                try
                {
                    sbGeomFilePath.Insert(nInsertIndex, strInsert);
                    strNewGeomFilePath = sbGeomFilePath.ToString();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    Logger.Log(MessageSeverityLevel.ENGINEERING, "GetNewGeomFilePath() Message = " + ex.Message + "\n");
                }
            }

            return strNewGeomFilePath;
        }

        /// <summary>
        /// Overwrites any existing file of the same name. Only IOException is turned into a false
        /// return; other exceptions propagate.
        /// </summary>
        private bool WriteNewGeomFile(string strGeomFilePath, string strContents)
        {
            bool bFileCreated = false;

            // This will create the file if it doesn't exist, or overwrite the file if it does exist
            try
            {
                File.WriteAllText(strGeomFilePath, strContents);
                bFileCreated = true;
            }
            catch (IOException ex)
            {
                Logger.Log(MessageSeverityLevel.ENGINEERING, "WriteNewGeomFile() Error writing to " + strGeomFilePath + "\n");
                Logger.Log(MessageSeverityLevel.ENGINEERING, "WriteNewGeomFile() Message = " + ex.Message + "\n");
            }

            return bFileCreated;
        }

        /// <summary>
        /// Returns false when no GeometryFilePath option exists. The relative path is updated only
        /// when its key is already present.
        /// </summary>
        private bool UpdateGeomFileOptionIfExists(Dictionary<string, object> options, string strGeomFilePath)
        {
            bool bFilePathOptionFound = false;

            if (options.ContainsKey("GeometryFilePath"))
            {
                options["GeometryFilePath"] = strGeomFilePath;

                if (options.ContainsKey("_geometryFileRelativePath"))
                {
                    options["_geometryFileRelativePath"] = Addin.PathRelativeToProjectFiles(strGeomFilePath);
                }

                bFilePathOptionFound = true;
            }

            return bFilePathOptionFound;
        }

        /// <summary>
        /// Leaves non-.AnstSys files and files without GUID material assignment untouched. Every
        /// later failure throws UserReadableFailureException instead of passing on the unmodified
        /// file.
        /// </summary>
        private string FormCadFileForMatTransfer(string strCadFile, string strDownstreamSystem, Dictionary<string, object> options)
        {
            // The extension check is case-sensitive, so ".anstsys" is passed through unchanged.
            if (!strCadFile.EndsWith(".AnstSys"))
            {
                return strCadFile;
            }

            string strContents = GetFileText(strCadFile);
            if (strContents == null)
            {
                throw new UserReadableFailureException("Unable to read geometry file " + strCadFile);
            }

            if (!IsMaterialAssignmentByGUID(strContents))
            {
                return strCadFile;
            }

            string strNewContents = ClearMaterialAssignmentByGUID(strContents);
            if (strNewContents == null)
            {
                throw new UserReadableFailureException("Unable to modify contents of geometry file " + strCadFile);
            }

            Logger.Log(MessageSeverityLevel.ENGINEERING, "FormCadFileForMatTransfer() New file contents:\n");
            Logger.Log(MessageSeverityLevel.ENGINEERING, strNewContents);

            string strNewGeomFilePath = GetNewGeomFilePath(strCadFile, strDownstreamSystem);
            if (strNewGeomFilePath == null)
            {
                throw new UserReadableFailureException("Failed to get new geometry file path from " + strCadFile);
            }

            Logger.Log(MessageSeverityLevel.ENGINEERING, "FormCadFileForMatTransfer() New file path: " + strNewGeomFilePath + "\n");

            if (!WriteNewGeomFile(strNewGeomFilePath, strNewContents))
            {
                throw new UserReadableFailureException("Failed to write new geometry file " + strNewGeomFilePath);
            }

            Logger.Log(MessageSeverityLevel.ENGINEERING, "FormCadFileForMatTransfer() Successfully wrote new geometry file\n");

            // This step is reached only after the new file has been written, so a failure here
            // leaves that file on disk.
            if (!UpdateGeomFileOptionIfExists(options, strNewGeomFilePath))
            {
                throw new UserReadableFailureException("Unable to set geometry file option");
            }

            return strNewGeomFilePath;
        }
    }
}
