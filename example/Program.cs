/*
 * Runs the add-in from the command line. It opens a project in a temporary folder, loads the
 * add-in with SampleProduct, and adds a system for a copy of the first desktop project. For every
 * enabled output of each component it acquires a connection on the container's matching provider,
 * retrieves the data, prints it as text and releases the key, all through the command invokers.
 * Given a second desktop project, it adds a second system, links that system's geometry transfer
 * manager to the first system's geometry container, refreshes it and prints the downstream desktop
 * project file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.Core.AddinEnv;

namespace Example
{
    /// <summary>
    /// Does the host's part: opens a project, loads the add-in with the sample product, adds a
    /// system for the desktop project named on the command line and runs each provider's transfer
    /// through the command invokers. Given a second desktop project, it adds a second system, links
    /// its geometry to the first system's geometry and refreshes it.
    /// Usage: Example upstream-desktop-project [downstream-desktop-project]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit code 2 marks a missing argument; 0 marks a finished run.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example upstream-desktop-project [downstream-desktop-project]");
                return 2;
            }
            Project project = Project.Open(Directory.CreateTempSubdirectory("prireza-example-").FullName);
            // Addin converts desktop project paths through CurrentContext.AsCommandContext, so
            // that context must belong to this project before AddSystem runs.
            CommandContext context = CurrentContext.AsCommandContext;
            project.EventManager.Subscribe(evt => Console.WriteLine("event " + evt.EventName + ": " +
                string.Join(", ", evt.Data.Select(d => d.Key + "=" + d.Value))));
            Console.WriteLine("project files: " + project.ProjectFilesDirectory);

            SampleProduct product = new SampleProduct();
            PrirezaAddin addin = new PrirezaAddin();
            addin.Load(new AddinLoadContext(), product);
            IProductSystemDefinition system = product.SystemDefinitions[0];

            // AddSystem returns one container per component in definition order, so upstream[i]
            // belongs to system.Components[i]. Providers exist only for enabled outputs, which
            // matches the filter below.
            List<DataObjectContainer> upstream = addin.AddSystem(context, system, CopyIntoProject(project, args[0]));
            for (int i = 0; i < upstream.Count; i++)
            {
                foreach (IComponentTransferOutputDefinition output in system.Components[i].TransferOutputDefinitions.Where(o => o.Enabled))
                {
                    DataReference provider = project.GetDataReferencesByType(upstream[i].ContainerReference, output.TransferDataProviderType).First();
                    // The key must accompany the retrieve and is released after printing, so no
                    // connection from this loop stays open.
                    Guid key = AcquireDataConnectionInvoker.InvokeAndWait(context, provider, output.TransferName);
                    Console.WriteLine(output.TransferUserDisplayName + ": key " + key);
                    DataReference data = RetrieveDataInvoker.InvokeAndWait(context, provider, key);
                    Console.WriteLine(ConvertAbstractTransferDataToTextInvoker.InvokeAndWait(context, data));
                    ReleaseDataConnectionInvoker.InvokeAndWait(context, provider, key);
                }
            }

            if (args.Length > 1)
            {
                string downstreamProject = CopyIntoProject(project, args[1]);
                List<DataObjectContainer> downstream = addin.AddSystem(context, system, downstreamProject);
                // downstream[0] is the geometry container because SampleProduct adds that
                // component first.
                DataReference managerRef = project.GetDataReferencesByType(downstream[0].ContainerReference, Constants.kComponentTransferManagerEntityType).First();
                IComponentTransferDataManagerModifier manager = project.Bind<IComponentTransferDataManagerModifier>(managerRef);
                // Both systems share the abbreviation "SMP", and that becomes the source name that
                // refresh limits are matched against.
                manager.OnUpstreamInputListChanged(context, new Dictionary<string, List<DataContainerReference>>
                {
                    { system.SystemAbbreviation, new List<DataContainerReference> { upstream[0].ContainerReference } }
                });
                // A null limit takes every source, and false retrieves only connections not yet
                // retrieved, which right after linking is all of them.
                manager.RefreshContainerWithNewUpstreamData(context, null, false);
                Console.WriteLine("downstream desktop project after the refresh:");
                Console.WriteLine(File.ReadAllText(downstreamProject));
                manager.CloseAllUpstreamConnections(context);
            }
            return 0;
        }

        /// <summary>
        /// Copies into the project files folder, where the manager stores the path relative to it.
        /// File.Copy does not overwrite, so two arguments with the same file name make the second
        /// copy throw.
        /// </summary>
        private static string CopyIntoProject(Project project, string desktopProject)
        {
            string copy = Path.Combine(project.ProjectFilesDirectory, Path.GetFileName(desktopProject));
            File.Copy(desktopProject, copy);
            return copy;
        }
    }
}
