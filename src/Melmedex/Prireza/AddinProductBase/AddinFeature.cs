namespace Melmedex.Prireza.AddinProductBase
{
    /// <summary>
    /// Represents an Addin OverrideableCapability
    /// </summary>
    public class AddinFeature
    {
        /// <summary>
        /// The feature name
        /// </summary>
        private string _featureName;

        /// <summary>
        /// The Feature display name
        /// </summary>
        private string _featureDisplayName;

        /// <summary>
        /// flag to keep track if is overriden
        /// </summary>
        private bool _isEnabled;


        /// <summary>
        /// Constructor Featurebase
        /// </summary>
        /// <param name="featureName"></param>
        /// <param name="featureDisplayName"></param>
        public AddinFeature(string featureName, string featureDisplayName)
        {
            // A null display name falls back to the feature name, so DisplayName is null only when
            // featureName is null.
            _featureName = featureName;
            _featureDisplayName= featureDisplayName;
            if(_featureDisplayName==null)
            {
                _featureDisplayName=featureName;
            }
        }

        /// <summary>
        /// Read-Only property. Gets the feature name
        /// </summary>
        public string FeatureName
        {
            get
            {
                return _featureName;
            }
        }

        /// <summary>
        /// Read-Only property. Gets the feature display name
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _featureDisplayName;
            }
        }

        /// <summary>
        /// Gets or sets value indicating wether the feature is enabled or not
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set 
            {
                // Features start disabled, because an unassigned bool defaults to false.
                _isEnabled = value;
            }
        }
    }
}
