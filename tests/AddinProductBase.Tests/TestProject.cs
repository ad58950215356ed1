/*
 * Builds a project in a new temp directory, loads the add-in for a SampleProduct and collects the
 * events the project's event manager publishes. Test classes create one per test instance, use
 * NewContainer for isolated data containers, and use AddSystem to add a system bound to a private
 * copy of a sample desktop project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Events;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.Core.AddinEnv;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AddinProductBase.Tests
{
    /// <summary>
    /// A project opened the way the host opens one, with the add-in loaded for the example's
    /// product; it records the events published in it.
    /// </summary>
    public class TestProject
    {
        public TestProject()
        {
            Project = Project.Open(Directory.CreateTempSubdirectory("prireza-test-").FullName);
            Context = CurrentContext.AsCommandContext;
            // Subscribing before the add-in loads means any events raised while loading are
            // captured too.
            Project.EventManager.Subscribe(Events.Add);
            Product = new SampleProduct();
            Addin = new PrirezaAddin();
            Addin.Load(LoadContext, Product);
        }

        public Project Project { get; }
        public CommandContext Context { get; }
        public SampleProduct Product { get; }
        public PrirezaAddin Addin { get; }
        /// <summary>
        /// This initializer runs before the constructor body, so Load receives a ready context.
        /// </summary>
        public AddinLoadContext LoadContext { get; } = new AddinLoadContext();
        public List<StandardDataEvent> Events { get; } = new List<StandardDataEvent>();

        public IProductSystemDefinition System
        {
            get { return Product.SystemDefinitions[0]; }
        }

        public DataObjectContainer NewContainer()
        {
            // A GUID in "N" format, 32 hex digits without dashes, gives each container a unique
            // name within the project.
            return Project.CreateContainer("Test" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>Adds a system for a copy of the named sample desktop project.</summary>
        public List<DataObjectContainer> AddSystem(string desktopProject, out string desktopProjectCopy)
        {
            // The copy gets a unique name in the project files directory, so each system points at
            // its own file and tests can delete or change it without touching the sample.
            desktopProjectCopy = Path.Combine(Project.ProjectFilesDirectory, Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppContext.BaseDirectory, desktopProject), desktopProjectCopy);
            return Addin.AddSystem(Context, System, desktopProjectCopy);
        }

        /// <summary>
        /// Enumerable.Single throws unless the container holds exactly one reference of the type.
        /// </summary>
        public DataReference Single(DataObjectContainer container, string type)
        {
            return Project.GetDataReferencesByType(container.ContainerReference, type).Single();
        }
    }
}
