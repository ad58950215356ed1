/*
 * Adds a system for the Upstream.xml sample desktop project and drives its transfer providers
 * through the acquire, retrieve, release and convert-to-text command invokers. Acquiring returns a
 * connection key and publishes an AddTransferTarget event. Retrieving with that key creates a data
 * entity whose properties the tests read. Releasing publishes RemoveTransferTarget, after which
 * the key can no longer be retrieved. Component 0 holds the geometry, CAD and material outputs,
 * and component 1 the solution outputs such as heat loss and force.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Events;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.AddinProductBase.Em;
using Melmedex.Prireza.Core.Exceptions;
using Melviren.Prireza.AddinProductBase.Geom.Data;
using Xunit;

namespace AddinProductBase.Tests
{
    /// <summary>
    /// A system of the example's product added to a project, its providers driven through the
    /// command invokers the way the host drives them.
    /// </summary>
    public class TransferJobTests
    {
        private readonly TestProject _test = new TestProject();
        /// <summary>
        /// One container per component, in the system's component order, so an index here matches
        /// _test.System.Components.
        /// </summary>
        private readonly List<DataObjectContainer> _containers;
        private readonly string _desktopProject;

        public TransferJobTests()
        {
            _containers = _test.AddSystem("Upstream.xml", out _desktopProject);
        }

        /// <summary>
        /// The provider's entity type equals its provider type name, so a container holds exactly
        /// one entity per output type.
        /// </summary>
        private DataReference Provider(int component, string type)
        {
            return _test.Single(_containers[component], type);
        }

        /// <summary>
        /// Acquires with the provider type as the requested data type, retrieves with the returned
        /// key, and copies the data entity's properties into a dictionary the test can index by
        /// name.
        /// </summary>
        private Dictionary<string, object> Retrieve(int component, string type, out DataReference data)
        {
            DataReference provider = Provider(component, type);
            Guid key = AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, type);
            data = RetrieveDataInvoker.InvokeAndWait(_test.Context, provider, key);
            return new Dictionary<string, object>(_test.Project.GetProperties(data));
        }

        [Fact]
        public void AddingASystemGivesEachComponentAManagerAndItsEnabledProviders()
        {
            Assert.Equal(2, _containers.Count);
            for (int i = 0; i < _containers.Count; i++)
            {
                DataReference manager = _test.Single(_containers[i], Constants.kComponentTransferManagerEntityType);
                // Every component's manager must report the copied desktop project, not the
                // bundled sample file.
                Assert.Equal(_desktopProject, _test.Project.Bind<ISystemForProducts>(manager).GetDesktopProjectPath(_test.Context));
                foreach (IComponentTransferOutputDefinition output in _test.System.Components[i].TransferOutputDefinitions)
                {
                    // Every output definition of the component must have a provider entity whose
                    // reported type equals the definition's provider type.
                    Assert.Equal(output.TransferDataProviderType, _test.Project.Bind<ITransferDataProvider>(Provider(i, output.TransferDataProviderType)).GetTransferProviderType());
                }
            }
        }

        [Fact]
        public void AcquireGivesANewKeyAndAnnouncesTheTarget()
        {
            DataReference provider = Provider(1, "PrirezaHeatLossDataObject");

            Guid key = AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, "HeatLoss");

            Assert.NotEqual(Guid.Empty, key);
            // A second acquire gives a different key, and both uses are recorded, so the manager
            // lists "HeatLoss" twice.
            Assert.NotEqual(key, AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, "HeatLoss"));
            StandardDataEvent evt = _test.Events.First();
            // Events[0] is compared as a tuple so that name and source are checked together.
            Assert.Equal(("AddTransferTarget", "PrirezaAddin"), (evt.EventName, evt.Source));
            Assert.Equal(provider, evt.Data["TransferProviderEntity"]);
            Assert.Equal("HeatLoss", evt.Data["TransferDataType"]);
            Assert.Equal(key, evt.Data["TransferGUID"]);
            IComponentTransferDataManagerAccessor manager = _test.Project.Bind<IComponentTransferDataManagerAccessor>(
                _test.Single(_containers[1], Constants.kComponentTransferManagerEntityType));
            Assert.Equal(new[] { "HeatLoss", "HeatLoss" }, manager.TransferOutputsInUse);
        }

        [Fact]
        public void RetrievedGeometryIsStoredRelativeToTheProjectFiles()
        {
            DataReference data;
            Dictionary<string, object> properties = Retrieve(0, "PrirezaGeometryManagerDataObject", out data);

            Assert.Equal("PrirezaGeometryData", data.Type);
            string storage = (string)properties["RelativeStorageDirectory"];
            // The storage directory is relative, and each of the three paths starts with it, so
            // the loop finds the files by combining them with ProjectFilesDirectory.
            Assert.False(Path.IsPathRooted(storage));
            foreach (string name in new[] { "PrirezaGeometryAcisRelativePath", "PrirezaGeometryMetadataRelativePath", "PrirezaGeometryFileRelativePath" })
            {
                string path = (string)properties[name];
                Assert.StartsWith(storage, path);
                Assert.Contains("Core", File.ReadAllText(Path.Combine(_test.Project.ProjectFilesDirectory, path)));
            }
        }

        [Fact]
        public void RetrievedCADDataNamesItsFileProductAndDesign()
        {
            DataReference data;
            Dictionary<string, object> properties = Retrieve(0, "PrirezaCADObject", out data);

            Assert.Equal("PrirezaCADDataEntity", data.Type);
            // Location is read as it stands, so it must hold a path usable without combining.
            Assert.Contains("Coil", File.ReadAllText((string)properties["Location"]));
            Assert.Equal("SampleProduct", properties["PrirezaProductName"]);
            Assert.Equal("Magnetic3D", properties["PrirezaSystemType"]);
            Assert.Equal(_desktopProject, properties["PrirezaProjectPath"]);
        }

        [Fact]
        public void RetrievedMaterialsAreWrittenToTheEntitysFile()
        {
            DataReference data;
            Dictionary<string, object> properties = Retrieve(0, "MatML31", out data);

            Assert.Equal("PrirezaMatML31", data.Type);
            XElement materials = XElement.Load((string)properties["Location"]);
            // Materials are read in document order, Steel before Copper.
            Assert.Equal(new[] { "Steel", "Copper" }, materials.Elements("Material").Select(m => (string)m.Attribute("Name")));
        }

        [Fact]
        public void RetrievedSolutionOutputKeepsTheCouplingAndResultsFolder()
        {
            DataReference data;
            Dictionary<string, object> properties = Retrieve(1, "PrirezaForceDataObject", out data);

            Assert.Equal("EMSolutionOutputData", data.Type);
            XElement coupling = XElement.Parse((string)properties["PrirezaTransferXMLString"]);
            Assert.Equal("PRIREZA_COUPLING", coupling.Name);
            Assert.Equal("SampleProduct", (string)coupling.Attribute("product"));
            string results = (string)properties["PrirezaProjectResultsFolderAtCurrentDP"];
            // The results folder must equal the retrieved data's relative storage directory.
            Assert.Equal(properties["RelativeStorageDirectory"], results);
            // The file named by the coupling's file attribute must contain the first pinned string
            // and lack the second.
            Assert.Contains("0,0,-3.2", File.ReadAllText((string)coupling.Attribute("file")));
            Assert.DoesNotContain("12.5", File.ReadAllText((string)coupling.Attribute("file")));
        }

        [Fact]
        public void FailingDesktopRunIsReportedToTheUser()
        {
            // With the copied desktop project deleted, acquiring still succeeds, so the failure
            // appears only at retrieval.
            File.Delete(_desktopProject);
            DataReference provider = Provider(1, "PrirezaHeatLossDataObject");
            Guid key = AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, "HeatLoss");

            UserReadableFailureException e = Assert.Throws<UserReadableFailureException>(() => RetrieveDataInvoker.InvokeAndWait(_test.Context, provider, key));
            // The error message must name the missing project path so the user can see which file
            // failed.
            Assert.Contains(_desktopProject, e.Message);
        }

        [Fact]
        public void ReleasedConnectionIsAnnouncedAndCannotBeRetrieved()
        {
            DataReference provider = Provider(1, "PrirezaHeatLossDataObject");
            Guid key = AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, "HeatLoss");

            ReleaseDataConnectionInvoker.InvokeAndWait(_test.Context, provider, key);
            // Releasing the same key twice must not throw; the removal event is the one right
            // after the acquire event at index 0.
            ReleaseDataConnectionInvoker.InvokeAndWait(_test.Context, provider, key);

            StandardDataEvent evt = _test.Events[1];
            Assert.Equal("RemoveTransferTarget", evt.EventName);
            Assert.Equal(provider, evt.Data["TransferProviderEntity"]);
            Assert.Equal(key, evt.Data["TransferGUID"]);
            // After release the provider no longer knows the key, so retrieval must fail.
            Assert.Throws<UserReadableFailureException>(() => RetrieveDataInvoker.InvokeAndWait(_test.Context, provider, key));
        }

        [Fact]
        public void TransferDataConvertsToText()
        {
            DataReference data;
            Retrieve(0, "PrirezaCADObject", out data);

            string text = ConvertAbstractTransferDataToTextInvoker.InvokeAndWait(_test.Context, data);

            // The text opens with a "====" line, gives each property as a "Property = name" line
            // followed by a "Value = value" line joined with Environment.NewLine, and leaves out
            // DisplayText.
            Assert.StartsWith("====", text);
            Assert.Contains("EntityType = PrirezaCADDataEntity", text);
            Assert.Contains("Property = PrirezaProductName" + Environment.NewLine + "Value = SampleProduct", text);
            Assert.DoesNotContain("DisplayText", text);
        }

        [Fact]
        public void MaterialTextIncludesTheFileContents()
        {
            DataReference data;
            Dictionary<string, object> properties = Retrieve(0, "MatML31", out data);

            string text = ConvertAbstractTransferDataToTextInvoker.InvokeAndWait(_test.Context, data);

            // The file section header ends with a plain "\n", not Environment.NewLine, and the
            // file's contents follow it unchanged to the end of the text.
            Assert.EndsWith("--- File Contents --------------------------------------\n" + File.ReadAllText((string)properties["Location"]), text);

            // An entity built directly was never filled by a retrieval, so its text must list the
            // entity type but have no file section.
            DataReference notRetrieved = new PrirezaMaterialTransferDataEntity("data", "none", _containers[0]).GetDataReference();
            string notRetrievedText = ConvertAbstractTransferDataToTextInvoker.InvokeAndWait(_test.Context, notRetrieved);
            Assert.Contains("EntityType = PrirezaMatML31", notRetrievedText);
            Assert.DoesNotContain("--- File Contents", notRetrievedText);
        }

        [Fact]
        public void EntityThatIsNotTransferDataGivesNoText()
        {
            // A provider entity is not transfer data, so conversion must return null instead of
            // text.
            Assert.Null(ConvertAbstractTransferDataToTextInvoker.InvokeAndWait(_test.Context, Provider(0, "MatML31")));
        }

        [Fact]
        public void ProviderWithoutAManagerLeavesTheOutputsUnset()
        {
            DataObjectContainer container = _test.NewContainer();
            // The provider comes straight from an output definition in a new container with no
            // transfer manager; acquire must then return Guid.Empty, retrieve null for any key,
            // release must not throw, and no event is published.
            DataReference provider = new PrirezaHeatLossTransferOutputDefinition().CreateDataProvider(_test.Context, container).GetDataReference();

            Assert.Equal(Guid.Empty, AcquireDataConnectionInvoker.InvokeAndWait(_test.Context, provider, "HeatLoss"));
            Assert.Null(RetrieveDataInvoker.InvokeAndWait(_test.Context, provider, Guid.NewGuid()));
            ReleaseDataConnectionInvoker.InvokeAndWait(_test.Context, provider, Guid.NewGuid());
            Assert.Empty(_test.Events);
        }
    }
}
