using System;
using System.CodeDom.Compiler;
using System.Xml;

using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.Core.Util;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase.Geom.Data
{
    /// <summary>
    /// Encapsulate retrieved PrirezaGeometry file data and produce a consumable package for the engineering physics data
    /// project serializer.
    /// </summary>
    [DataEntity("PrirezaGeometryManagerDataObject", Usage = SpecUsage.Internal, Exposure = ExposureLevel.Public)]
    public class PrirezaGeometryManagerDataProviderEntity : AbstractTransferDataProvider
    {
        /// <summary>
        /// Just sets the relative storage path. We have state and need to be serialized as a child within 
        /// our container element.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="container"></param>     
        public PrirezaGeometryManagerDataProviderEntity(String name, DataObjectContainer container)
            : base(name, container)
        {
        }

        /// <summary>
        /// Generate the block to be serialized into the XML. We must make no assumptions about where this data will be going
        /// </summary>
        /// <param name="context"></param>
        /// <param name="transferDataStorageDirectory">Behind-the-scenes store for the Retrieved data</param>
        /// <param name="system"></param>
        /// <returns>XML block to be serialized to Data Directory</returns>
        public override Block GetRetrieveDataArgument(IQueryContext context, String transferDataStorageDirectory, ISystemForProducts system)
        {
            // Send back a Block that will be serialized
            return new PrirezaGeometryManagerRetrieveArgsBlock(transferDataStorageDirectory);
        }

        /// <summary>
        /// Translate completed Block into an Entity with DataObject containers that provide read/write access to the underlying saved data.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="absTransferDataStorageDirectory"></param>
        /// <param name="fromThisXML"></param>
        /// <param name="systemInfo"></param>
        /// <returns></returns>
        public override AbstractTransferDataEntity CreateTransferDataEntity(IFullContext context, String absTransferDataStorageDirectory, String fromThisXML, ISystemForProducts systemInfo)
        {
            // Expects a root element PrirezaGeometryManagerData with attributes AcisFilePath,
            // MetadataFilePath and PrirezaGeometryFilePath. If the root node or any of these
            // attributes is missing, a NullReferenceException is thrown.
            XmlDocument mXMLBlock = new XmlDocument();
            mXMLBlock.LoadXml(fromThisXML);

            // SelectSingleNode with a bare name matches the root element only when the root
            // element has that name.
            XmlNode mainNode = mXMLBlock.SelectSingleNode("PrirezaGeometryManagerData");

            // The entity is attached to this provider's container, so the container write lock is
            // held while it is created.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // The absTransferDataStorageDirectory is set in the xml as an absolute path which is the same for every instance.
                // Convert it to relative, before passing to our PrirezaGeometryManagerDataEntity constructor.

                return new PrirezaGeometryManagerDataEntity("PrirezaGeometeryManagerData",
                    Addin.PathRelativeToProjectFiles(absTransferDataStorageDirectory), this.Container)
                {
                    PrirezaGeometryAcisRelativePath = Addin.PathRelativeToProjectFiles(mainNode.Attributes["AcisFilePath"].Value),
                    PrirezaGeometryMetadataRelativePath = Addin.PathRelativeToProjectFiles(mainNode.Attributes["MetadataFilePath"].Value),
                    PrirezaGeometryFileRelativePath = Addin.PathRelativeToProjectFiles(mainNode.Attributes["PrirezaGeometryFilePath"].Value),
                };
            }
        }
    }
}
