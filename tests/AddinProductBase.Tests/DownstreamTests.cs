using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.Core.Data;
using Xunit;

namespace AddinProductBase.Tests
{
    /// <summary>
    /// A second system's geometry component linked to the first system's geometry component.
    /// </summary>
    public class DownstreamTests
    {
        private readonly TestProject _test = new TestProject();
        private readonly List<DataObjectContainer> _upstream;
        private readonly string _downstreamProject;
        private readonly IComponentTransferDataManagerModifier _manager;
        private readonly DataReference _geometryProvider;

        public DownstreamTests()
        {
            string upstreamProject;
            _upstream = _test.AddSystem("Upstream.xml", out upstreamProject);
            List<DataObjectContainer> downstream = _test.AddSystem("Downstream.xml", out _downstreamProject);
            // The manager is the downstream system's component transfer manager entity, found in
            // its first container.
            _manager = _test.Project.Bind<IComponentTransferDataManagerModifier>(_test.Single(downstream[0], Constants.kComponentTransferManagerEntityType));
            _geometryProvider = _test.Single(_upstream[0], "PrirezaGeometryManagerDataObject");
        }

        private void Link(params DataObjectContainer[] upstream)
        {
            // One source name maps to all the given containers, so calling Link with no containers
            // unlinks SMP1 from everything.
            _manager.OnUpstreamInputListChanged(_test.Context, new Dictionary<string, List<DataContainerReference>>
            {
                { "SMP1", upstream.Select(c => c.ContainerReference).ToList() }
            });
        }

        private List<XElement> Imported()
        {
            return XElement.Load(_downstreamProject).Elements("Imported").Select(i => i.Elements().Single()).ToList();
        }

        [Fact]
        public void LinkingConnectsToEachAcceptedProviderOnce()
        {
            // Both upstream containers are offered twice, but the asserts expect one connection
            // only, to the geometry provider. The repeated link must not add a connection or
            // publish a second event.
            Link(_upstream[0], _upstream[1]);
            Link(_upstream[0], _upstream[1]);

            UpstreamTransferConnectionInfo connection = Assert.Single(_manager.UpstreamTransferInfoList);
            Assert.Equal(("SMP1", _geometryProvider), (connection.SourceName, connection.Provider));
            Assert.Equal("PrirezaGeometryManagerDataObject", connection.InputDefinition.UpstreamProviderEntityName);
            Assert.Equal("PrirezaGeometryManagerInputFiles", Assert.Single(_test.Events).Data["TransferDataType"]);
            // The published event's TransferGUID must equal the connection's own key, which ties
            // the event to that connection.
            Assert.Equal(connection.ConnectionKey, _test.Events[0].Data["TransferGUID"]);
            Assert.Equal(new[] { _geometryProvider }, _manager.GetModifiedUpstreamSources(_test.Context));
            Assert.True(_manager.AllowAutomaticRefreshOnEditSystem(_test.Context));
        }

        [Fact]
        public void RefreshHandsTheGeometryBlockToTheDownstreamDesktop()
        {
            Link(_upstream[0]);

            // A null list of source names with no forcing refreshes every source that is still
            // modified.
            _manager.RefreshContainerWithNewUpstreamData(_test.Context, null, false);

            XElement block = Assert.Single(Imported());
            Assert.Equal("PrirezaGeometryManagerData", block.Name);
            foreach (XAttribute path in block.Attributes())
            {
                Assert.True(Path.IsPathRooted(path.Value));
                Assert.StartsWith(_test.Project.ProjectFilesDirectory, path.Value);
                // Every path in the block must lie under the project files folder and point at a
                // file holding the upstream design's text.
                Assert.Contains("Core", File.ReadAllText(path.Value));
            }
            Assert.Empty(_manager.GetModifiedUpstreamSources(_test.Context));
            Assert.False(_manager.AllowAutomaticRefreshOnEditSystem(_test.Context));
        }

        [Fact]
        public void OnlyAForcedRefreshRetrievesAgain()
        {
            Link(_upstream[0]);
            _manager.RefreshContainerWithNewUpstreamData(_test.Context, null, false);

            _manager.RefreshContainerWithNewUpstreamData(_test.Context, null, false);
            // Neither call imports: the first repeats a refresh that is already current, and the
            // second forces a source name that is not linked.
            _manager.RefreshContainerWithNewUpstreamData(_test.Context, new[] { "OTHER" }, true);
            Assert.Single(Imported());

            _manager.RefreshContainerWithNewUpstreamData(_test.Context, new[] { "SMP1" }, true);
            Assert.Equal(2, Imported().Count);
        }

        [Fact]
        public void ConnectionsAreReleasedWhenUnlinkedOrClosed()
        {
            IComponentTransferDataManagerAccessor upstreamManager = _test.Project.Bind<IComponentTransferDataManagerAccessor>(
                _test.Single(_upstream[0], Constants.kComponentTransferManagerEntityType));
            Link(_upstream[0]);

            // The second event, after the one from linking, must remove the transfer target. The
            // upstream manager must then report no outputs in use.
            Link();
            Assert.Empty(_manager.UpstreamProviders);
            Assert.Equal("RemoveTransferTarget", _test.Events[1].EventName);
            Assert.Empty(upstreamManager.TransferOutputsInUse);

            Link(_upstream[0]);
            _manager.CloseAllUpstreamConnections(_test.Context);
            Assert.Empty(_manager.UpstreamProviders);
            Assert.Empty(upstreamManager.TransferOutputsInUse);
        }
    }
}
