/*
 * Checks the geometry component that ComponentDefinitionFactory builds and the file types it
 * registers on an add-in load context. One test reads the component's outputs and input groups
 * directly, one loads the add-in through TestProject, and one registers twice on a fresh context
 * to see the second call fail.
 */
using System;
using System.IO;
using System.Linq;
using Melmedex.Core.Addins;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Xunit;

namespace AddinProductBase.Tests
{
    public class GeometryComponentTests
    {
        [Fact]
        public void DefaultGeometryComponentOffersThreeOutputsAndSevenInputGroups()
        {
            SystemComponentDefinition geometry = ComponentDefinitionFactory.CreateDefaultGeometryComponent("SampleProduct");

            Assert.True(geometry.IsGeometry);
            Assert.Contains("SampleProduct", geometry.EditRequiredTooltip);
            Assert.Equal(new[] { "PrirezaGeometryManagerDataObject", "PrirezaCADObject", "MatML31" },
                         geometry.TransferOutputDefinitions.Select(o => o.TransferDataProviderType));
            Assert.All(geometry.TransferOutputDefinitions, o => Assert.True(o.Enabled));
            // The groups hold 3, 2, 2, 2, 1, 1 and 1 inputs, twelve entries in all, yet the
            // distinct-key count below finds only three definitions, so the groups share equal
            // input definitions.
            Assert.Equal(new[] { 3, 2, 2, 2, 1, 1, 1 }, geometry.TransferInputDefinitionGroups.Select(g => g.Inputs.Count));
            Assert.All(geometry.TransferInputDefinitionGroups, g => Assert.True(g.Enabled));
            Assert.Equal(3, geometry.TransferInputDefinitionGroups.SelectMany(g => g.Inputs.Keys).Distinct().Count());
            Assert.Equal("PrirezaGeometryInput7", geometry.TransferInputDefinitionGroups[6].TransferInputGroupName);
        }

        [Fact]
        public void LoadingTheAddinRegistersTheGeometryFileTypes()
        {
            TestProject test = new TestProject();

            Assert.Equal(new[] { "sat", "pmdb" }, test.LoadContext.FileTypeRepository.FileTypes["PrirezaGeometryTransferType"]);
            Assert.Same(test.Product, test.Addin.ProductDefinition);
        }

        [Fact]
        public void SecondRegistrationIsLoggedAndRethrown()
        {
            AddinLoadContext context = new AddinLoadContext();
            ComponentDefinitionFactory.RegisterGeometryOutputFileTypes(context);
            // Console.Error is redirected so the log line can be read back; the finally block
            // restores it even when the assertion fails, so later tests write to the real stream.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                Assert.Throws<ArgumentException>(() => ComponentDefinitionFactory.RegisterGeometryOutputFileTypes(context));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("ENGINEERING: File type PrirezaGeometryTransferType is already registered", log.ToString());
        }
    }
}
