using System.Xml;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Entities.Attributes;

using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.Data;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
    public class EMSolutionOutputDataProviderEntity : AbstractTransferDataProvider
    {
        public EMSolutionOutputDataProviderEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }

	    /// <summary>
	    /// Builds the retrieve arguments; the desktop project path is turned relative to the
	    /// project files before it is put into the block, while the storage directory is passed as
	    /// given.
	    /// </summary>
	    public override Melmedex.Prireza.CoreDotNet.IO.Block GetRetrieveDataArgument(
                    Melmedex.Core.Commands.IQueryContext context, 
                    string transferDataStorageDirectory,
                    ISystemForProducts system)
	    {
        string absDesktopProjectPath = system.GetDesktopProjectPath(context);
        string relDesktopProjectPath = Addin.PathRelativeToProjectFiles(absDesktopProjectPath);

		return new EMSolutionOutputRetrieveArgsBlock(transferDataStorageDirectory, relDesktopProjectPath);
	    }

        public override AbstractTransferDataEntity CreateTransferDataEntity(
                                                         IFullContext context, 
                                                         string absTransferDataStorageDirectory, 
                                                         string fromThisXML,
                                                         ISystemForProducts systemInfo)
        {
            // fromThisXML must parse and contain RetrieveResults with a SingleDPResultsFolder
            // attribute and a PRIREZA_COUPLING child with a product attribute; if any is missing,
            // a null reference is thrown here before any entity is created.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(fromThisXML);
        
            XmlNode rootNode = doc.SelectSingleNode("RetrieveResults/PRIREZA_COUPLING");
            XmlNode retNode = doc.SelectSingleNode("RetrieveResults");
        
            // UI uses the product name in the below attributes to replace the 
            // Product's name in the translation XML. Here we need to replace 
            // the ElectronicsDesktop with ansysedt
            if(rootNode.Attributes["product"].Value == "ElectronicsDesktop")
            {
                // The rename is applied to the in-memory document, so the stored OuterXml below
                // carries the replaced product name.
                rootNode.Attributes["product"].Value = "ansysedt";
            }

            // Read before taking the lock; this is the absolute path written by the retrieve step
            // under the same key as GetRetrieveDataArgument supplies.
            string strRetreiveSingleDPResultsPath = retNode.Attributes["SingleDPResultsFolder"].Value;

            // Constructing the entity adds it to this provider's container, so the container write
            // lock is held while it is created and its fields are set.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
        		return new EMSolutionOutputDataEntity("EMSolutionOutputInstance",
                Addin.PathRelativeToProjectFiles(absTransferDataStorageDirectory),
                this.Container
        		)
                        {
                            PrirezaTransferXMLString = rootNode.OuterXml,
                            PrirezaProjectResultsFolderAtCurrentDP =
                                Addin.PathRelativeToProjectFiles(strRetreiveSingleDPResultsPath)
                        };
            }
        }
    }
}
