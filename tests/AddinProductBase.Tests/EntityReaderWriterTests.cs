/*
 * Entities of each transfer data kind are created in one fresh container, and the tests check that
 * their generated readers and writers share each value. Static setters on a reader, writer
 * properties and reader getters (static and instance) all work on the same stored property. Other
 * tests check that material data derives its location from the storage directory, that each
 * provider writer accepts a provider made by its matching output definition, and that readers
 * refuse entities of another kind with an ArgumentException naming the expected type.
 */
using System;
using System.IO;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.AddinProductBase.Em;
using Melmedex.Prireza.AddinProductBase.Em.Data;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.Geom.Data;
using Melviren.Prireza.AddinProductBase.Geom;
using Melviren.Prireza.AddinProductBase.Geom.Data;
using Xunit;

namespace AddinProductBase.Tests
{
    /// <summary>
    /// Properties written through each entity kind's generated writer and read back through its
    /// reader.
    /// </summary>
    public class EntityReaderWriterTests
    {
        private readonly TestProject _test = new TestProject();
        private readonly DataObjectContainer _container;

        public EntityReaderWriterTests()
        {
            _container = _test.NewContainer();
        }

        [Fact]
        public void GeometryManagerData()
        {
            // The arguments "data" and "dir" are the entity's name and storage directory; the
            // material test below shows that directory being joined under the project files
            // folder.
            DataReference entity = new PrirezaGeometryManagerDataEntity("data", "dir", _container).GetDataReference();

            PrirezaGeometryDataEntityWriter writer = new PrirezaGeometryDataEntityWriter(entity, _test.Project);
            writer.PrirezaGeometryAcisRelativePath = "dir/a.sat";
            writer.PrirezaGeometryMetadataRelativePath = "dir/a.meta";
            // The writer was built before this static setter ran, yet the check at the end still
            // expects it to return the new value. So the writer's getter must read the stored
            // property each time, not keep a copy taken when it was built.
            PrirezaGeometryDataEntityReader.SetPrirezaGeometryFileRelativePath(entity, "dir/a.pgeom", _test.Project);

            Assert.Equal("dir/a.sat", PrirezaGeometryDataEntityReader.GetPrirezaGeometryAcisRelativePath(entity, _test.Project));
            Assert.Equal("dir/a.meta", new PrirezaGeometryDataEntityReader(entity, _test.Project).PrirezaGeometryMetadataRelativePath);
            Assert.Equal("dir/a.pgeom", writer.PrirezaGeometryFileRelativePath);
        }

        [Fact]
        public void EMSolutionOutputData()
        {
            DataReference entity = new EMSolutionOutputDataEntity("data", "dir", _container).GetDataReference();

            EMSolutionOutputDataEntityReader.SetPrirezaTransferXMLString(entity, "<PRIREZA_COUPLING/>", _test.Project);
            // The writer is used once and dropped: setting the property through it is enough for a
            // later static read to see the value.
            new EMSolutionOutputDataEntityWriter(entity, _test.Project).PrirezaProjectResultsFolderAtCurrentDP = "dir/dp0";

            Assert.Equal("<PRIREZA_COUPLING/>", EMSolutionOutputDataEntityReader.GetPrirezaTransferXMLString(entity, _test.Project));
            Assert.Equal("dir/dp0", EMSolutionOutputDataEntityReader.GetPrirezaProjectResultsFolderAtCurrentDP(entity, _test.Project));
        }

        [Fact]
        public void CADData()
        {
            DataReference entity = new PrirezaCADDataEntity("data", "dir", _container).GetDataReference();

            PrirezaCADDataEntityReader.SetLocation(entity, "/cad/a.xml", _test.Project);
            PrirezaCADDataEntityReader.SetPrirezaProductName(entity, "SampleProduct", _test.Project);
            PrirezaCADDataEntityReader.SetPrirezaSystemType(entity, "Magnetic3D", _test.Project);
            PrirezaCADDataEntityReader.SetPrirezaProjectPath(entity, "/cad/a.dsk", _test.Project);

            PrirezaCADDataEntityReader reader = new PrirezaCADDataEntityReader(entity, _test.Project);
            Assert.Equal("/cad/a.xml", reader.Location);
            Assert.Equal("SampleProduct", PrirezaCADDataEntityReader.GetPrirezaProductName(entity, _test.Project));
            Assert.Equal("Magnetic3D", PrirezaCADDataEntityReader.GetPrirezaSystemType(entity, _test.Project));
            Assert.Equal("/cad/a.dsk", PrirezaCADDataEntityReader.GetPrirezaProjectPath(entity, _test.Project));
        }

        [Fact]
        public void MaterialDataLocationFollowsTheStorageDirectory()
        {
            DataReference entity = new PrirezaMaterialTransferDataEntity("data", "dir", _container).GetDataReference();

            // The location given here is ignored. With the project at /p and storage directory
            // dir, GetLocation still returns /p/dir/EBUMaterialTransfer.engd.
            PrirezaMaterialTransferDataEntityReader.SetLocation(entity, "/elsewhere.engd", _test.Project);

            Assert.Equal(Path.Combine(_test.Project.ProjectFilesDirectory, "dir", "EBUMaterialTransfer.engd"),
                         PrirezaMaterialTransferDataEntityReader.GetLocation(entity, _test.Project));
        }

        [Fact]
        public void ProviderReadersAcceptTheirOwnProviders()
        {
            // Nothing is asserted here; the test passes as long as no writer constructor throws
            // for a provider made by its matching output definition.
            new PrirezaGeometryManagerDataProviderEntityWriter(Provider(new PrirezaGeometryManagerTransferOutputDefinition()), _test.Project);
            new PrirezaCADDataProviderEntityWriter(Provider(new PrirezaCADGeometryTransferOutputDefintion()), _test.Project);
            new PrirezaMaterialTransferDataProviderEntityWriter(Provider(new PrirezaMaterialTransferOutputDefinition()), _test.Project);
            new PrirezaHeatLossDataObjectEntityWriter(Provider(new PrirezaHeatLossTransferOutputDefinition()), _test.Project);
            new PrirezaForceDataObjectEntityWriter(Provider(new PrirezaForceTransferOutputDefinition()), _test.Project);
            new PrirezaForceAndMomentDataObjectEntityWriter(Provider(new PrirezaForceAndMomentTransferOutputDefinition()), _test.Project);
        }

        [Fact]
        public void ReaderRejectsAnEntityOfAnotherKind()
        {
            DataReference cad = new PrirezaCADDataEntity("data", "dir", _container).GetDataReference();
            DataReference material = new PrirezaMaterialTransferDataEntity("data", "dir", _container).GetDataReference();

            // The wrong-kind inputs are plain data entities, and the provider readers below are
            // also handed one, so every reader must check the entity's registered type before use.
            Refused(() => new PrirezaGeometryDataEntityReader(cad, _test.Project), PrirezaGeometryDataEntityReader.TypeString);
            Refused(() => new PrirezaMaterialTransferDataEntityReader(cad, _test.Project), PrirezaMaterialTransferDataEntityReader.TypeString);
            Refused(() => new PrirezaCADDataEntityReader(material, _test.Project), PrirezaCADDataEntityReader.TypeString);
            Refused(() => new PrirezaCADDataProviderEntityReader(cad, _test.Project), PrirezaCADDataProviderEntityReader.TypeString);
            Refused(() => new PrirezaMaterialTransferDataProviderEntityReader(cad, _test.Project), PrirezaMaterialTransferDataProviderEntityReader.TypeString);
            Refused(() => new PrirezaGeometryManagerDataProviderEntityReader(cad, _test.Project), PrirezaGeometryManagerDataProviderEntityReader.TypeString);
        }

        private static void Refused(Action createReader, string expectedType)
        {
            // The trailing comma makes the match end at the full expected type name. A message
            // naming a longer type that merely starts with the expected name would not pass.
            Assert.Contains("Expected entity of type " + expectedType + ",", Assert.Throws<ArgumentException>(createReader).Message);
        }

        private DataReference Provider(Melmedex.Prireza.AddinProductBase.SampleImpl.AbstractTransferOutputDefinition output)
        {
            // Each provider is created through the output definition with the test context and
            // stored in the shared container. Only its reference goes on to the writer.
            return output.CreateDataProvider(_test.Context, _container).GetDataReference();
        }
    }
}
