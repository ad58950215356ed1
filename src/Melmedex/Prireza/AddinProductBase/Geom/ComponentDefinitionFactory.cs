/*
 * Builds the geometry component definition and registers the geometry transfer file type.
 * CreateDefaultGeometryComponent adds three enabled transfer output definitions, then hands one
 * instance of each of the three input definitions to AddInputCombinationsAllowMultiAll. That
 * method calls CreateGroup once for each index from 1 to 7 and fills the groups with every
 * non-empty combination of the inputs: all three, each pair, then each one alone.
 * RegisterGeometryOutputFileTypes is independent of the component definition and is called with an
 * addin load context.
 */
using System;

using Melviren.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.Core.Debug;
using Melmedex.Prireza.Core.Exceptions;
using Melmedex.Core.Addins;
using Melmedex.Core.Locale;

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    public class ComponentDefinitionFactory
    {
        /// <summary>
        /// Create a component definition for geometry data transfer from Prireza Geometry source component
        /// </summary>
        /// <returns></returns>
        public static SystemComponentDefinition CreateDefaultGeometryComponent(string productName)
        {
            // The tooltip text ends with productName, so a blank productName leaves the sentence
            // ending in "in ".
            SystemComponentDefinition geomComponentDef = new SystemComponentDefinition(ComponentType.Type.GEOMETRY)
            {
                EditRequiredTooltip = "Please edit design and add geometry with material assignment in " + productName,
                Image = "prireza_geometry"
            };

            // We create three entries in the output definition list, which will show us with three copy/transfer options in the GUI
            // ... if more than one option in this list is enabled.
            PrirezaGeometryManagerTransferOutputDefinition ocOutputDefinition = new PrirezaGeometryManagerTransferOutputDefinition();
            ocOutputDefinition.Enabled = true;
            geomComponentDef.TransferOutputDefinitions.Add(ocOutputDefinition);


            // The second output definition is created and enabled the same way as the first. The
            // only difference is its type.
            PrirezaCADGeometryTransferOutputDefintion prirezaGeomOutputDefinition = new PrirezaCADGeometryTransferOutputDefintion();
            prirezaGeomOutputDefinition.Enabled = true;
            geomComponentDef.TransferOutputDefinitions.Add(prirezaGeomOutputDefinition);

            // After this Add call, all three output definitions are enabled, so the case described
            // above, with more than one option enabled, applies.
            PrirezaMaterialTransferOutputDefinition prirezaMaterialOutputDefinition = new PrirezaMaterialTransferOutputDefinition();
            prirezaMaterialOutputDefinition.Enabled = true;
            geomComponentDef.TransferOutputDefinitions.Add(prirezaMaterialOutputDefinition);

            // Group together multiple input types and set flags for allow multiple and require one
            AddInputCombinationsAllowMultiAll(geomComponentDef,
                new PrirezaGeometryManagerInputDefinition(),
                new MelmedexGeometryFileInputDefinition(),
                new CADIntegrationFileInputDefinition());
            
            // The returned definition holds three output definitions and seven input groups.
            return geomComponentDef;
        }


        /// <summary>
        /// Register the file types used for geometry transfer files
        /// </summary>
        /// <param name="context"></param>
        public static void RegisterGeometryOutputFileTypes(Melmedex.Core.Addins.AddinLoadContext context)
        {
            // The catch only logs the message. It then rethrows with a bare throw, which keeps the
            // original stack trace, so a registration failure still reaches the caller.
            try
            {

                // The extensions are given without a leading dot. Both extensions are tied to the
                // single template registered below.
                string[] cadTransferFileTypes = { "sat", "pmdb" };
                // The description passes through Message.Format, so it is produced by the locale
                // layer and is not a fixed literal.
                context.FileTypeRepository.RegisterFileTypeTemplate("PrirezaGeometryTransferType", null, Message.Format("Prireza Geometry Transfer File"), "generic", null, cadTransferFileTypes);

            }
            catch (ArgumentException ae)
            {
                Logger.Log(MessageSeverityLevel.ENGINEERING, ae.Message);
                throw;
            }
        }

        /// <summary>
        /// Group names are built from the index. For example, index 3 gives
        /// "PrirezaGeometryInput3", so each index must be used only once.
        /// </summary>
        private static SystemComponentInputDefinitionGroup CreateGroup(int index)
        {
            // The display name uses the same index. For example, index 3 gives "Prireza Geometry
            // Input group #3", and every group is created already enabled.
            return new SystemComponentInputDefinitionGroup("PrirezaGeometryInput" + index.ToString(), "Prireza Geometry Input group #" +
                index.ToString())
            {
                Enabled = true
            };
        }

        /// <summary>
        /// The three input definition objects are shared. The same instance is added to several
        /// groups, so any state on one input is seen by every group that holds it.
        /// </summary>
        private static void AddInputCombinationsAllowMultiAll(SystemComponentDefinition geomComponent, AbstractTransferInputDefinition prirezaGeomInput,
                                                    AbstractTransferInputDefinition melmedexGeomInput, AbstractTransferInputDefinition cadIntegInput)
        {
            // Indices 1 to 7 are each used once, which keeps the generated group names unique.
            SystemComponentInputDefinitionGroup input1 = CreateGroup(1);
            SystemComponentInputDefinitionGroup input2 = CreateGroup(2);
            SystemComponentInputDefinitionGroup input3 = CreateGroup(3);
            SystemComponentInputDefinitionGroup input4 = CreateGroup(4);
            SystemComponentInputDefinitionGroup input5 = CreateGroup(5);
            SystemComponentInputDefinitionGroup input6 = CreateGroup(6);
            SystemComponentInputDefinitionGroup input7 = CreateGroup(7);

            // Group 1 holds all three inputs. Every Add call in this method passes the same -1
            // argument.
            input1.Inputs.Add(prirezaGeomInput, -1);
            input1.Inputs.Add(melmedexGeomInput, -1);
            input1.Inputs.Add(cadIntegInput, -1);
            // Groups 2 to 4 each hold one pair: Prireza with Melmedex, Prireza with CAD
            // integration, then Melmedex with CAD integration.
            input2.Inputs.Add(prirezaGeomInput, -1);
            input2.Inputs.Add(melmedexGeomInput, -1);
            input3.Inputs.Add(prirezaGeomInput, -1);
            input3.Inputs.Add(cadIntegInput, -1);
            input4.Inputs.Add(melmedexGeomInput, -1);
            input4.Inputs.Add(cadIntegInput, -1);
            // Groups 5 to 7 each hold a single input, so every input can also be chosen on its
            // own.
            input5.Inputs.Add(prirezaGeomInput, -1);
            input6.Inputs.Add(melmedexGeomInput, -1);
            input7.Inputs.Add(cadIntegInput, -1);

            // The groups are attached to the component in index order, from 1 to 7.
            geomComponent.TransferInputDefinitionGroups.Add(input1);
            geomComponent.TransferInputDefinitionGroups.Add(input2);
            geomComponent.TransferInputDefinitionGroups.Add(input3);
            geomComponent.TransferInputDefinitionGroups.Add(input4);
            geomComponent.TransferInputDefinitionGroups.Add(input5);
            geomComponent.TransferInputDefinitionGroups.Add(input6);
            geomComponent.TransferInputDefinitionGroups.Add(input7);
        }
    }
}
