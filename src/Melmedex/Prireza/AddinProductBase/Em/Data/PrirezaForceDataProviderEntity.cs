using System;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Prireza.CoreDotNet.FileInterchange;
using Melmedex.Core.Data.Providers;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Providers.Attributes;
using Melmedex.Core.Data.Entities.Attributes;
using Melmedex.Core.Utilities.IO;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Data;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
    /**
        * Force transfer data provider for EM solutions
        */
    [DataEntity(PrirezaForceDataObjectEntityReader.TypeString,
        Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER,
        Exposure = Melmedex.Core.DataSpecs.ExposureLevel.WORKBENCH)]
    public class PrirezaForceDataProviderEntity : EMSolutionOutputDataProviderEntity
    {
        /// <summary>
        /// Create new Prireza Force Output Data Object
        /// </summary>
        /// <param name="name">name on Wb tree</param>
        /// <param name="container">container of this entity</param>
        public PrirezaForceDataProviderEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }
    }
}
