using System.Collections.Generic;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.Core.Data;

namespace Melmedex.Prireza.Core.AddinEnv
{
    /// <summary>
    /// The add-in as the host sees it: loaded with a product plug-in, it then adds that product's
    /// systems to the project.
    /// </summary>
    public class PrirezaAddin
    {
        private IProductDefinition _productDefinition;
        private int _systemCount;

        public IProductDefinition ProductDefinition
        {
            get { return _productDefinition; }
        }

        public void Load(AddinLoadContext context, IProductAddinPlugin plugin)
        {
            _productDefinition = plugin.ProductDefinition;
            ComponentDefinitionFactory.RegisterGeometryOutputFileTypes(context);
        }

        /// <summary>
        /// Creates a data container for each component of the system, holding its transfer manager
        /// and a provider for each enabled output definition.
        /// </summary>
        public List<DataObjectContainer> AddSystem(IFullContext context, IProductSystemDefinition system, string desktopProjectPath)
        {
            _systemCount++;
            List<DataObjectContainer> containers = new List<DataObjectContainer>();
            foreach (IProductSystemComponentDefinition component in system.Components)
            {
                DataObjectContainer container = context.Project.CreateContainer(system.SystemAbbreviation + _systemCount + "." + component.DisplayName);
                using (context.ContainerWriteLock(container.ContainerReference))
                {
                    new PrirezaComponentTransferManager("PrirezaComponentTransferManager", container, component, system,
                                                        _productDefinition.ProductExeName, desktopProjectPath);
                }
                foreach (IComponentTransferOutputDefinition output in component.TransferOutputDefinitions)
                {
                    if (output.Enabled)
                    {
                        output.CreateDataProvider(context, container);
                    }
                }
                containers.Add(container);
            }
            return containers;
        }
    }
}
