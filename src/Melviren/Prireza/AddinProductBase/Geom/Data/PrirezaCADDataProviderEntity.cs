/*
 * Provider side of the CAD transfer. It builds the retrieve argument block and creates the CAD
 * data entity from wrapper XML. The retrieve block carries a flag that says whether an engineering
 * data component also consumes from this provider's container. That flag is found by walking up
 * the command context chain to a RefreshComponent context, parsing a component identifier out of
 * its text, and asking the schematic for that component's system and its engineering data
 * component.
 */
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.Core.Debug;
using Melmedex.Prireza.Core.Util;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.ProjectSchematic.Queries;
using System;
using System.IO;


namespace Melviren.Prireza.AddinProductBase.Geom.Data
{
    [DataEntity("PrirezaCADObject", Exposure = ExposureLevel.ADVANCED, Usage = SpecUsage.INTERNAL)]
    public class PrirezaCADDataProviderEntity : AbstractTransferDataProvider
    {
        public PrirezaCADDataProviderEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }

        override public Block GetRetrieveDataArgument(IQueryContext context, string transferDataStorageDirectory, ISystemForProducts system)
        {
            // The storage directory is passed through unchanged; the second argument is false
            // whenever no target component can be found.
            return new PrirezaGeometryManagerRetrieveArgsBlock(transferDataStorageDirectory, _alsoProvidingToEngineeringData(context));
        }
        private bool _alsoProvidingToEngineeringData(IQueryContext context)
        {
            // Only a CommandContext has a parent chain to search below, so any other kind of
            // context is logged and treated as not providing.
            CommandContext commContext = context as CommandContext;
            if (commContext == null)
            {
                Logger.Log(LogLevelEnum.ERROR, "INTERNAL ERROR: IQueryContext supplied to PrirezaCADDataProviderEntity::_alsoProvidingToEngineeringData is not a CommandContext object\n");
                return false;
            }
            DataReference edComp = _getTargetEDComponent(commContext);
            return (null != edComp) && CoreSchematicUtil.DoesEDCompConsumeFromContainer(context, edComp, Container.ContainerReference);
        }
        private DataReference _getTargetEDComponent(CommandContext context)
        {
            try {
                CommandContext iter = context;
                // Walks from the given context through ParentContext. Only the first context whose
                // text names RefreshComponent is parsed, and the search ends there whether or not
                // parsing succeeds.
                while (iter != null)
                {
                    string desc = iter.ToString();
                    if (desc.Contains("CommandContext for RefreshComponent"))
                    {
                        string[] splitString = desc.Split(new string[] { "Component=" }, StringSplitOptions.None);
                        // Exactly two pieces means "Component=" occurs once; zero or several
                        // occurrences stop the search with null. For example, text ending in
                        // Component= "X:EDComp@"Kind" yields X:EDComp.
                        if (2 == splitString.Length)
                        {
                            string strAfterSplitting = splitString[1]; //this should be '"28ea9c92e80dfd62995eb854a4b46d7ad91259d1:EDComp@"MELMEDEX.MechanicalEDSI"'
                            // The text from the '@' on names the component's type and is dropped
                            // before the spaces and quotes around the identifier are trimmed.
                            string refreshCompRefString = strAfterSplitting.Split('@')[0].Trim(new char[] { ' ', '"' }); //this should be 28ea9c92e80dfd62995eb854a4b46d7ad91259d1:EDComp
                            DataIdentifier newCompIdent = null;
                            // An identifier that does not parse, or one with no data reference in
                            // the project, gives null.
                            if (DataIdentifier.TryParse(refreshCompRefString, out newCompIdent))
                            {
                                DataReference refreshComp = context.Project.GetDataReference(newCompIdent);
                                if (null != refreshComp)
                                {
                                    // The identifier names a component, so its owning system is
                                    // found first and the engineering data component is then taken
                                    // from that system.
                                    DataReference module = GetSystemForComponentQuery.InvokeAndWait(context, refreshComp);
                                    return CoreSchematicUtil.GetEDComponentFromSystem(context, module);
                                }
                            }
                            return null;
                        }
                        else
                        {
                            iter = null; //give up, we can't figure out what it is.
                        }
                    }
                    else
                    {
                        iter = iter.ParentContext;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from parsing or from the queries is logged, and the method falls
                // through to return null.
                Logger.Log("PrirezaCADDataProviderEntity", e, "in _getTargetEDComponent");
            }
            return null;
        }


        /// <summary>
        /// Builds the CAD data entity from the wrapper XML, whose root element must be
        /// PrirezaCADWrapperData with attributes CADWrapperFilePath, ProductName and DesignType.
        /// </summary>
        public override AbstractTransferDataEntity CreateTransferDataEntity(IFullContext context, string absTransferDataStorageDirectory, String fromThisXML, ISystemForProducts systemInfo)
        {
            string projectDir = Path.GetFullPath(systemInfo.GetDesktopProjectPath(context));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(fromThisXML);
            // If the root element or one of its attributes is missing, the attribute lookups below
            // throw a NullReferenceException.
            System.Xml.XmlNode source = doc.SelectSingleNode("PrirezaCADWrapperData");

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // Created under the container's write lock. The storage directory is kept relative
                // to the project files, while the CAD location below is stored as an absolute
                // path.
                PrirezaCADDataEntity entity = new PrirezaCADDataEntity("PrirezaCADDataObject", Addin.PathRelativeToProjectFiles(absTransferDataStorageDirectory), Container);
                entity.Location = source.Attributes["CADWrapperFilePath"].Value;
                entity.PrirezaProductName = source.Attributes["ProductName"].Value;
                entity.PrirezaSystemType = source.Attributes["DesignType"].Value;
                entity.PrirezaProjectPath = projectDir;

                // Path.GetFullPath resolves a relative wrapper path against the process's current
                // directory, so the stored location is absolute in either case.
                entity.Location = Path.GetFullPath(entity.Location);
                return entity;
            }
        }
    }
}
