using System.Linq;

namespace Melmedex.Prireza.AddinProductBase
{
    /// <summary>
    /// Constant strings used elsewhere in the infrastructure
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Prireza prefix for all command names
        /// </summary>
        public const string kCommandNamespace = "Prireza";
        /// <summary>
        /// The transfer name of the heat loss transfer
        /// </summary>
        public const string kHeatLossTransferName = "PrirezaHeatLoss";
        /// <summary>
        /// The transfer name of the force transfer
        /// </summary>
        public const string kForceTransferName = "PrirezaForce";
        /// <summary>
        /// Canonical Entity instance name for HeatLossDIO instance
        /// </summary>
        public const string kHeatLossProviderEntityInstanceName = "PrirezaHeatLossProvider";
        /// <summary>
        /// Canonical Entity instance name for ForceDIO instance
        /// </summary>
        public const string kForceProviderEntityInstanceName = "PrirezaForceProvider";
        /// <summary>
        /// Canonical Entity instance name for ForceDIO plus moment transfer provider
        /// </summary>
        public const string kForceAndMomentProviderEntityInstanceName = "PrirezaForceAndMomentProvider";
        /// <summary>
        /// The Gem transfer name of the Prireza Geometry Transfer
        /// </summary>
        public const string kPrirezaGeometryTransferFileType = "PrirezaGeometryTransferType";
        /// <summary>
        /// The transfer name of Prireza Geometry Transfer
        /// </summary>
        public const string kPrirezaGeometryTransferName = "PrirezaGeometryManager";
        /// <summary>
        /// The provider entity instance name of Prireza Geometry Provider
        /// </summary>
        public const string kPrirezaGeometryProviderInstanceName = "PrirezaGeometryProvider";
        /// <summary>
        /// The Provider name for the Prireza Geometry Manager object
        /// </summary>
        public const string kPrirezaGeometryManagerProviderName = "PrirezaGeometryManagerDataObject";

        /// <summary>
        /// The DataType of the models input file when passed to GEM or generated from the directory containing it
        /// </summary>
        public const string kPrirezaGeometryManagerInputFiles = "PrirezaGeometryManagerInputFiles";

        //for Geometry transfer
        /// <summary>
        /// The Name of the MelmedexGeometry transfer provider in the data model for PRIREZA and GDESK
        /// </summary>
        public const string kMelmedexGeometryFileProviderName = "Geometry";
        /// <summary>
        /// The DataType for PrirezaGeometry ProviderEntity instance  passed to GEM
        /// </summary>
        public const string kMelmedexGeometryFileDataType = "Geometry";
        /// <summary>
        /// The canonical type of the Geometry
        /// </summary>
        public const string kPrirezaMelmedexGeometryProviderEntityType = "Geometry";    
        
        /// <summary>
        /// The canonical type of the Prireza Geometry
        /// </summary>
        public const string kPrirezaMelmedexGeometryTransferEntityType = "PrirezaMelmedexGeometryDataObject";        

        /// <summary>
        /// The canonical instance name
        /// </summary>
        public const string kPrirezaMelmedexGeometryTransferEntityInstanceName = "GeometryDataObject";

        //for PrirezaCAD support
        public const string kPrirezaCADProviderEntityType = "PrirezaCADObject";
        /// <summary>
        /// The CAD instance names must match the literals used in the CAD output definition and
        /// provider when creating entities.
        /// </summary>
        public const string kPrirezaCADProviderInstanceName = "PrirezaCADObjectInstance";
        public const string kPrirezaCADTransferEntityType = "PrirezaCADDataEntity";
        public const string kPrirezaCADTransferEntityInstanceName = "PrirezaCADDataObject";

        //for MatML support
        public const string kPrirezaMatMLProviderEntityType = "MatML31";
        /// <summary>
        /// The material names must match the DataEntity type names and literals used by the
        /// material provider and entities.
        /// </summary>
        public const string kPrirezaMatMLProviderInstanceName = "PrirezaMatML31Provider";
        public const string kPrirezaMatMLTransferEntityType = "PrirezaMatML31";
        public const string kPrirezaMatMLTransferEntityInstanceName = "PrirezaMatML31Instance";

        public const string kRetrieveArgsBlockName = "RetrieveArgs";

        public const string kComponentTransferManagerEntityType = "PrirezaComponentTransferManagerEntityType";

        /// <summary>
        /// A tooltip message used in 2020PrirezaComponentTransferManagerDialog for a component which cannot be edited
        /// </summary>
        public const string kSetupCellEditRequiredTooltip = "Please ensure that the design's analysis has a valid solution setup";

        /// <summary>
        /// Must match the name of the storage directory property on AbstractTransferDataEntity.
        /// </summary>
        public const string kAbstractTransferEntityRelativeStorageDirPropName = "RelativeStorageDirectory";

        /// <summary>
        /// Names used to raise and subscribe to add-in events; both sides must use the same
        /// strings.
        /// </summary>
        public static class EventNames
        {
            /// <summary>
            /// Event source name of Prireza events that GEMs can subscribe to
            /// </summary>
            public const string kEventSource = "PrirezaAddin";
            /// <summary>
            /// add a new target to the user interface list
            /// </summary>
            public const string kAddTransferTarget = "AddTransferTarget";
            /// <summary>
            /// Remove a target from the list as a result when the system that contains the target is destroyed
            /// </summary>
            public const string kRemoveTransferTarget = "RemoveTransferTarget";
            /// <summary>
            /// Event property in the AddTransferTarget and RemoveTransferTarget events that designates the entity instance name
            /// </summary>
            public const string kPropNameTransferProviderEntity = "TransferProviderEntity";
            /// <summary>
            /// Event property in the Add/RemoveTransferTarget events that identifies the transfer type
            /// </summary>
            public const string kPropNameTransferDataType = "TransferDataType";
            /// <summary>
            /// Event property in the Add/RemoveTransferTarget events that identifies a unique guid that can zero in on a specific target
            /// </summary>
            public const string kPropNameTransferGUID = "TransferGUID";
            
            /// <summary>
            ///Before close of a 3DComponent or ACDC System. Causes Prepare, Close and Clean commands to run before editor close process actually executes UI element release.
            /// </summary>
            public const string kSystemEditorAboutToCloseEvent = "SystemEditorAboutToClose";

            /// <summary>
            ///An event that signals that a 3DComponent System Editor has been closed. Currently 3DComponent Systems are the target of this event but it could also apply to any ACDC System type.
            /// </summary>
            public const string kSystemEditorClosedEvent = "SystemEditorClose";
            /// <summary>
            /// Event property naming the affected system in the editor events.
            /// </summary>
            public const string kPropNameSystem = "System";
        }

        //this class was pulled out of PrirezaComponentTransferManager.cs because it's referenced elsewhere in the solution
        public static class Geometry
        {
            /// <summary>
            /// Numeric values are explicit, so the ordering of members does not change their
            /// meaning.
            /// </summary>
            public enum enumSTLSDTAlgorithm
            {
                eSTLSDTAlgorithm_Curvatures = 0,
                eSTLSDTAlgorithm_Angles = 1
            };

            /// <summary>
            /// Hold and Release have distinct values, so they can be told apart at run time.
            /// </summary>
            public enum enumCADLicensing
            {
                eCADLicensing_Hold = 0,
                eCADLicensing_Release = 1
            };

            /// <summary>
            /// Values are not contiguous; casting 4, 6 or 7 yields an unnamed value.
            /// </summary>
            public enum enumMixedImportPref
            {
                eMixedImport_None = 0,
                eMixedImport_Solids = 1,
                eMixedImport_Surfaces = 2,
                eMixedImport_Lines = 3,
                eMixedImport_SolidsAndSurfaces = 5,
                eMixedImport_SurfacesAndLines = 8
            };

            /// <summary>
            /// Implicit values: 3D is 0 and 2D is 1.
            /// </summary>
            public enum enumAnalysisType
            {
                eAnalysisType_3D,
                eAnalysisType_2D
            };

            /// <summary>
            /// Implicit values: eNo is 0, eYes is 1, eUnknown is 2; a default-initialised field
            /// reads as eNo.
            /// </summary>
            public enum enumYesNo
            {
                eNo,
                eYes,
                eUnknown
            };
        }
    }
}
