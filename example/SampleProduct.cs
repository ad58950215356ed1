/*
 * Defines the sample product the example loads. The constructor sets the name, the desktop
 * executable path and the project file extension, and adds one system "SMP" holding a default
 * geometry component followed by a solution component with three enabled transfer outputs. The
 * class is also its own plug-in, returning itself as ProductDefinition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Em;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.SampleImpl;

namespace Example
{
    /// <summary>
    /// A small product, as a product plug-in describes it: one system with the default geometry
    /// component and a solution component offering heat loss, force, and force and moment.
    /// </summary>
    public class SampleProduct : ProductDefinition, IProductAddinPlugin
    {
        public SampleProduct()
        {
            ProductName = "SampleProduct";
            // The transfer manager starts this executable for every retrieve and import, so it
            // must sit beside the running program.
            ProductExeName = Path.Combine(AppContext.BaseDirectory, "ProductDesktop");
            ProjectFileExtension = "xml";

            SystemDefinition system = new SystemDefinition { DesignType = "Magnetic3D", SystemAbbreviation = "SMP", DefaultSystemName = "Sample Design" };
            // Component order matters: callers pair containers with components by index.
            system.AddComponent(ComponentDefinitionFactory.CreateDefaultGeometryComponent(ProductName));
            SystemComponentDefinition solution = new SystemComponentDefinition(ComponentType.Type.SOLUTION);
            solution.TransferOutputDefinitions.Add(new PrirezaHeatLossTransferOutputDefinition { Enabled = true });
            solution.TransferOutputDefinitions.Add(new PrirezaForceTransferOutputDefinition { Enabled = true });
            solution.TransferOutputDefinitions.Add(new PrirezaForceAndMomentTransferOutputDefinition { Enabled = true });
            system.AddComponent(solution);
            SystemDefinitions.Add(system);
        }

        public IProductDefinition ProductDefinition
        {
            get { return this; }
        }

        public override List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projectPath)
        {
            return new List<string>();
        }

        public override string ResultsFolderPath(string projectPath)
        {
            // For example, /p/a.xml gives /p/Results.
            return Path.Combine(Path.GetDirectoryName(projectPath), "Results");
        }
    }
}
