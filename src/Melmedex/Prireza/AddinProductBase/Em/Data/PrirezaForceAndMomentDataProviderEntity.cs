using System;
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Data.Entities;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Core.Data.Entities.Attributes;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.AddinProductBase.Data;

namespace Melmedex.Prireza.AddinProductBase.Em.Data
{
    /**
        * Force and Moment transfer data provider for EM solutions
        */
    [DataEntity(PrirezaForceAndMomentDataObjectEntityReader.TypeString,
        Usage = Melmedex.Core.DataSpecs.SpecUsage.NEVER,
        Exposure = Melmedex.Core.DataSpecs.ExposureLevel.WORKBENCH)]
    public class PrirezaForceAndMomentDataProviderEntity : EMSolutionOutputDataProviderEntity
    {
        /// <summary>
        /// Create new Prireza Force and Moment Output Data Object
        /// </summary>
        /// <param name="name">name on Wb tree</param>
        /// <param name="container">container of this entity</param>
        public PrirezaForceAndMomentDataProviderEntity(string name, DataObjectContainer container)
            : base(name, container)
        {
        }
    }
}
