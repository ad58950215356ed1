namespace Melmedex.Prireza.AddinProductBase
{
    /// <summary>
    /// Constant Feature values used throughout the infrastructure
    /// </summary>
    public class FeatureNames
    {
        /// <summary>
        /// Designates checkbox for Project option "Export Design Point includes results".
        /// </summary>
        public const string kExportIncludesResults = "Core.ExportDesignPoints";
        /// <summary>
        /// Each display name is the label paired with the feature key above it, for use as an
        /// AddinFeature display name.
        /// </summary>
        public const string kExportIncludesResultsDisplayName = "Export Design Point Includes Results";

        /// <summary>
        /// Designates checkbox for Project option "Product Supplied Feedback Delta Information"
        /// </summary>
        public const string kFeedbackDeltaAPI = "Core.FeedbackDeltaAPI";
        public const string kFeedbackDeltaAPIDisplayName = "Product Supplied Feedback Delta Information";

        /// <summary>
        /// Designates checkbox for Closing Desktop before save
        /// </summary>
        public const string kExitNoSave = "Core.ExitNoSave";
        public const string kExitNoSaveDisplayName = "Close Desktop before save";

    }
}
