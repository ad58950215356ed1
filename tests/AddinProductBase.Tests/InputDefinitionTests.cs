/*
 * Exercises the three single-input groups of the default geometry component by building data
 * entities in a fresh container and turning them into desktop data blocks with
 * CreatBlockForDesktop. Group 5 turns geometry-manager relative paths into absolute paths under
 * the project files directory. Group 6 reads a geometry file and, when its material-by-GUID flag
 * is true, writes a copy with the flag cleared for the named downstream system. Group 7 passes a
 * CAD file path through with a filtered set of options. Each test gets its own TestProject and
 * container.
 */
using System.IO;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.Geom.Data;
using Melmedex.Prireza.Core.Exceptions;
using Xunit;

namespace AddinProductBase.Tests
{
    /// <summary>
    /// The rules of the geometry component's input definitions, reached through its single-input
    /// groups (5: geometry manager, 6: geometry file, 7: CAD integration file).
    /// </summary>
    public class InputDefinitionTests
    {
        /// <summary>
        /// GeometryFilePath and Units start as null, and Bodies has the same array type as
        /// GeometryImportBodies but a different name; the options test relies on this to tell
        /// name-based, type-based and null filtering apart.
        /// </summary>
        [DataEntity("GeometryFileData")]
        private class GeometryFileEntity : DataObject
        {
            public GeometryFileEntity(DataObjectContainer container) : base("geometry", container) { }

            [Spec] public string GeometryFilePath;
            [Spec] public string _geometryFileRelativePath = "";
            [Spec] public string[] GeometryImportBodies = { "Core" };
            [Spec] public double Scale = 2.0;
            [Spec] public string[] Bodies = { "Core" };
            [Spec] public string Units;
        }

        private readonly TestProject _test = new TestProject();
        private readonly DataObjectContainer _container;
        /// <summary>
        /// Built per test instance from the factory; Single reads its groups by 1-based number.
        /// </summary>
        private readonly IProductSystemComponentDefinition _geometry = ComponentDefinitionFactory.CreateDefaultGeometryComponent("SampleProduct");

        public InputDefinitionTests()
        {
            _container = _test.NewContainer();
        }

        /// <summary>
        /// Converts the 1-based group number to a list index and returns the group's only input;
        /// Enumerable.Single throws when a group holds none or more than one, so it suits only
        /// groups 5 to 7.
        /// </summary>
        private IComponentTransferInputDefinition Single(int group)
        {
            return _geometry.TransferInputDefinitionGroups[group - 1].Inputs.Keys.Single();
        }

        /// <summary>
        /// Gives the absolute path the blocks are expected to produce for a path relative to the
        /// project files directory.
        /// </summary>
        private string FilesPath(string relativePath)
        {
            return Path.Combine(_test.Project.ProjectFilesDirectory, relativePath);
        }

        [Fact]
        public void GeometryManagerPathsAreMadeAbsoluteAndEmptyOnesStayEmpty()
        {
            DataReference entity = new PrirezaGeometryManagerDataEntity("data", "dir", _container)
            {
                PrirezaGeometryAcisRelativePath = "dir/a.sat",
                PrirezaGeometryMetadataRelativePath = "",
                PrirezaGeometryFileRelativePath = "dir/a.pgeom"
            }.GetDataReference();

            PrirezaGeometryDataBlock block = (PrirezaGeometryDataBlock)Single(5).CreatBlockForDesktop(_test.Context, entity, null, "DOWN");

            Assert.Equal(FilesPath("dir/a.sat"), block.AcisFile);
            // An empty relative path must yield "" and not the bare project files directory that
            // combining with an empty string would give.
            Assert.Equal("", block.MetadataFile);
            Assert.Equal(FilesPath("dir/a.pgeom"), block.PrirezaGeometryFile);
        }

        [Fact]
        public void GeometryManagerPathsMissingFromTheEntityAreLeftEmpty()
        {
            // This entity has none of the three geometry-manager properties, so the block must
            // read each as missing and set it to "".
            DataReference entity = new GeometryFileEntity(_container).GetDataReference();

            PrirezaGeometryDataBlock block = (PrirezaGeometryDataBlock)Single(5).CreatBlockForDesktop(_test.Context, entity, null, "DOWN");

            Assert.Equal(new[] { "", "", "" }, new[] { block.AcisFile, block.MetadataFile, block.PrirezaGeometryFile });
        }

        /// <summary>
        /// Both spacings around the equals sign must be recognised, and the cleared value keeps the
        /// spacing it was given.
        /// </summary>
        [Theory]
        [InlineData("=true", "=false")]
        [InlineData("= true", "= false")]
        public void MaterialByGuidFileIsRewrittenForTheDownstreamSystem(string flag, string clearedFlag)
        {
            string original = FilesPath("part.AnstSys");
            File.WriteAllText(original, "Units=mm\nExportMaterialAssignmentByGUID" + flag + "\nBodies=1\n");
            GeometryFileEntity geometry = new GeometryFileEntity(_container) { GeometryFilePath = original };

            MelmedexGeometryFileDataBlock block = (MelmedexGeometryFileDataBlock)Single(6)
                .CreatBlockForDesktop(_test.Context, geometry.GetDataReference(), null, "DOWN");

            // The copy name inserts ".to.", the downstream name and a dot before the extension:
            // part.AnstSys with "DOWN" becomes part.to.DOWN.AnstSys in the same directory.
            string rewritten = FilesPath("part.to.DOWN.AnstSys");
            Assert.Equal(rewritten, block.GeometryFile);
            Assert.Equal("Units=mm\nExportMaterialAssignmentByGUID" + clearedFlag + "\nBodies=1\n", File.ReadAllText(rewritten));
            // Only the copy has the flag cleared; the original file is left byte for byte as
            // written, and the block's options point at the copy both by absolute and by relative
            // path.
            Assert.Equal("Units=mm\nExportMaterialAssignmentByGUID" + flag + "\nBodies=1\n", File.ReadAllText(original));
            Assert.Equal(rewritten, block.Options["GeometryFilePath"]);
            Assert.Equal("part.to.DOWN.AnstSys", block.Options["_geometryFileRelativePath"]);
        }

        [Fact]
        public void FileWithoutMaterialByGuidIsPassedOnAsItIs()
        {
            string original = FilesPath("part.AnstSys");
            // With the flag already false no copy is written, and the block keeps the original
            // path.
            File.WriteAllText(original, "ExportMaterialAssignmentByGUID=false\n");
            GeometryFileEntity geometry = new GeometryFileEntity(_container) { GeometryFilePath = original };

            MelmedexGeometryFileDataBlock block = (MelmedexGeometryFileDataBlock)Single(6)
                .CreatBlockForDesktop(_test.Context, geometry.GetDataReference(), null, "DOWN");

            Assert.Equal(original, block.GeometryFile);
            Assert.False(File.Exists(FilesPath("part.to.DOWN.AnstSys")));
        }

        [Fact]
        public void UnreadableGeometryFileFails()
        {
            // The file does not exist, so reading it must surface as a
            // UserReadableFailureException.
            GeometryFileEntity geometry = new GeometryFileEntity(_container) { GeometryFilePath = FilesPath("missing.AnstSys") };

            Assert.Throws<UserReadableFailureException>(() =>
                Single(6).CreatBlockForDesktop(_test.Context, geometry.GetDataReference(), null, "DOWN"));
        }

        [Fact]
        public void OptionsAreKeptByPrefixOrValueTypeWithoutNulls()
        {
            // No file exists at this relative path, and group 7 still builds its block, so this
            // group does not need to read the file.
            GeometryFileEntity geometry = new GeometryFileEntity(_container) { GeometryFilePath = "a.step" };

            MelmedexGeometryFileDataBlock block = (MelmedexGeometryFileDataBlock)Single(7)
                .CreatBlockForDesktop(_test.Context, geometry.GetDataReference(), null, "DOWN");

            Assert.Equal("a.step", block.GeometryFile);
            // Ordinal sorting puts the underscore key last, since '_' comes after every uppercase
            // letter; Bodies and the null Units must be absent.
            Assert.Equal(new[] { "DisplayText", "GeometryFilePath", "GeometryImportBodies", "Scale", "_geometryFileRelativePath" },
                         block.Options.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
        }

        [Fact]
        public void CADFileMissingFromTheEntityIsLeftEmpty()
        {
            // This entity has no GeometryFilePath property, so group 7 must fall back to an empty
            // file path.
            DataReference entity = new PrirezaGeometryManagerDataEntity("data", "dir", _container).GetDataReference();

            MelmedexGeometryFileDataBlock block = (MelmedexGeometryFileDataBlock)Single(7)
                .CreatBlockForDesktop(_test.Context, entity, null, "DOWN");

            Assert.Equal("", block.GeometryFile);
        }
    }
}
