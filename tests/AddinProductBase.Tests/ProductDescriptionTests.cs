/*
 * Checks ProductDefinition's feature switches, project file extension and legacy extension list
 * through a minimal subclass, then the naming and type rules of SystemDefinition,
 * SystemComponentDefinition and ComponentType. The objects are built directly, with no project or
 * add-in load.
 */
using System.Collections.Generic;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Xunit;

namespace AddinProductBase.Tests
{
    public class ProductDescriptionTests
    {
        /// <summary>
        /// Switches on one feature from FeatureNames and one name that FeatureNames does not hold;
        /// the two overrides return fixed values because no test here calls them.
        /// </summary>
        private class Product : ProductDefinition
        {
            public Product()
            {
                SetFeature(FeatureNames.kExitNoSave, true);
                SetFeature("Core.NoSuchFeature", true);
            }

            public override List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projectPath) { return new List<string>(); }
            public override string ResultsFolderPath(string projectPath) { return projectPath; }
        }

        [Fact]
        public void FeaturesSwitchOnlyKnownNames()
        {
            Product product = new Product();

            Assert.True(product.IsFeatureEnabled(FeatureNames.kExitNoSave));
            Assert.False(product.IsFeatureEnabled(FeatureNames.kFeedbackDeltaAPI));
            Assert.False(product.IsFeatureEnabled("Core.NoSuchFeature"));
            // With the unknown name set, the test pins the feature count at 3, and that name still
            // reads as disabled.
            Assert.Equal(3, product.ProductFeatures.Count);
        }

        [Fact]
        public void ProjectFileExtensionGetsOneLeadingDotAndIgnoresBlanks()
        {
            Product product = new Product();

            product.ProjectFileExtension = "abc";
            Assert.Equal(".abc", product.ProjectFileExtension);
            // Surrounding spaces are trimmed and an existing leading dot is not doubled: "abc"
            // gives ".abc" and " .def " gives ".def".
            product.ProjectFileExtension = " .def ";
            Assert.Equal(".def", product.ProjectFileExtension);
            // Blank and empty values are both ignored, so the earlier ".def" survives.
            product.ProjectFileExtension = "  ";
            product.ProjectFileExtension = "";
            Assert.Equal(".def", product.ProjectFileExtension);
        }

        [Fact]
        public void LegacyExtensionsAreKeptOnceEachCaseSensitively()
        {
            Product product = new Product();

            // Duplicates are compared case-sensitively: the second ".abc" is dropped, ".ABC" is
            // kept, and insertion order is preserved.
            product.AddLegacyExt(".abc");
            product.AddLegacyExt(".abc");
            product.AddLegacyExt(".ABC");

            Assert.Equal(new[] { ".abc", ".ABC" }, product.ProjectLegacyFileExtensions);
        }

        [Fact]
        public void SystemAbbreviationFallsBackToDesignType()
        {
            // Until an abbreviation is assigned, SystemAbbreviation returns DesignType.
            SystemDefinition system = new SystemDefinition { DesignType = "Magnetic3D" };
            Assert.Equal("Magnetic3D", system.SystemAbbreviation);
            system.SystemAbbreviation = "MAG";
            Assert.Equal("MAG", system.SystemAbbreviation);

            // A null component must be skipped, so only the setup component is counted.
            system.AddComponent(null);
            system.AddComponent(new SystemComponentDefinition(ComponentType.Type.SETUP));
            Assert.Single(system.Components);
        }

        [Fact]
        public void ComponentTypeFlagsAndDefaultName()
        {
            SystemComponentDefinition setup = new SystemComponentDefinition(ComponentType.Type.SETUP);

            Assert.True(setup.IsSetup);
            Assert.False(setup.IsGeometry);
            Assert.False(setup.IsSolution);
            // Without a name argument, the display name comes from the type string, "Setup" for
            // SETUP.
            Assert.Equal("Setup", setup.DisplayName);
            Assert.True(new SystemComponentDefinition(ComponentType.Type.SOLUTION, "Results").IsSolution);
        }

        [Theory]
        [InlineData("Geometry", ComponentType.Type.GEOMETRY)]
        [InlineData("Solution", ComponentType.Type.SOLUTION)]
        [InlineData("Setup", ComponentType.Type.SETUP)]
        [InlineData("Unknown", ComponentType.Type.UNKNOWN)]
        public void ComponentTypeStringsRoundTrip(string text, ComponentType.Type type)
        {
            Assert.Equal(text, ComponentType.ToTypeString(type));
            Assert.Equal(type, ComponentType.ToType(text));
            // Parsing ignores case, since the upper-cased text maps back to the same type.
            Assert.Equal(type, ComponentType.ToType(text.ToUpper()));
        }

        [Fact]
        public void UnnamedComponentTypesAreUnknown()
        {
            // Any name the parser does not know falls back to UNKNOWN, and ToTypeString must print
            // "Unknown" for the cast value 9.
            Assert.Equal(ComponentType.Type.UNKNOWN, ComponentType.ToType("Mesh"));
            Assert.Equal("Unknown", ComponentType.ToTypeString((ComponentType.Type)9));
        }
    }
}
