using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Entities.Attributes;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.Data;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
    /// <summary>
    /// Transfer data entity holding the retrieved coupling XML and the results folder for the
    /// current design point, both stored as paths or text in the project data model.
    /// </summary>
    [DataEntity(EMSolutionOutputDataEntityReader.TypeString,
        Exposure = Melmedex.Core.DataSpecs.ExposureLevel.WORKBENCH,
        Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER)]
    public class EMSolutionOutputDataEntity : AbstractTransferDataEntity
    {
        /// <summary>
        /// storageRelativeDir is expected to be already relative to the project files;
        /// CreateTransferDataEntity passes the result of PathRelativeToProjectFiles.
        /// </summary>
        public EMSolutionOutputDataEntity(string name, string storageRelativeDir, DataObjectContainer container)
            : base(name, storageRelativeDir, container)
        {
        }

        /// <summary>
        /// Create new Prireza EM Solution Output Data Entity                
        /// </summary>
        /// <param name="name">name on Wb tree</param>
        /// <param name="container">container of this entity</param>
        public EMSolutionOutputDataEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }

		/// <summary>
		/// Holds only the PRIREZA_COUPLING element's outer XML, not the whole RetrieveResults
		/// document.
		/// </summary>
		[Melmedex.Core.DataSpecs.SpecAttribute(Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER)]
		public string PrirezaTransferXMLString;

		/// <summary>
		/// Stored relative to the project files so the project can be moved without breaking the
		/// path.
		/// </summary>
		[Melmedex.Core.DataSpecs.SpecAttribute(Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER)]
		public string PrirezaProjectResultsFolderAtCurrentDP;
    }
}
