using System;
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    /// <summary>
    /// Base for a product definition. Subclasses supply the owned files list and the results
    /// folder, and adjust the default features in their own constructors.
    /// </summary>
    public abstract class ProductDefinition : IProductDefinition
    {
        /**
         * List of additional files and folders owned by this product.
         * Every filepath/foldername should start with project folder.
         * So that those can be identified. 
         */
        public abstract List<String> AdditionalProjectOwnedFilesAndFoldersForDelete(string projectPath);
        public abstract string ResultsFolderPath(string projectPath);

        /// <summary>
        /// Features are registered here, before any subclass constructor body runs, so a subclass
        /// can call SetFeature on these names during its own construction.
        /// </summary>
        protected ProductDefinition()
        {
            //
            // This list of features contains functionality that this product is aware of 
            // and has additional work to do for. Some of these are off by default until 
            // the product/design/legacy and use case expectations are fully known.
            //

            _features.Add(new AddinFeature("Core.ExitNoSave", "Close Desktop before save"));
            _features.Add(new AddinFeature("Core.ExportDesignPoints", "Export Design Point Includes Results"));
            _features.Add(new AddinFeature("Core.FeedbackDeltaAPI", "Product Supplied Feedback Delta Information"));
        }

        /// <summary>
        /// Unknown feature names are ignored silently; a feature can be switched but not added
        /// through this method.
        /// </summary>
        protected void SetFeature(string featureName, bool onOff)
        {
            AddinFeature feature = this.FindFeature(featureName);
            if (feature != null)
            {
                feature.IsEnabled = onOff;
            }
        }


        //--- Product --- 
        string _prodName = "";
        public string ProductName
        {
            get { return _prodName; }
            set { _prodName = value; }
        }

        string _prodImage = "";
        public string ProductImage
        {
            get { return _prodImage; }
            set { _prodImage = value; }
        }

        string _productExeName = "";
        public string ProductExeName
        {
            get { return _productExeName; }
            set { _productExeName = value; }
        }

        string _projectFileExtension = "";
        /// <summary>
        /// Set project type file extension.
        /// Always return it with a starting "."
        /// </summary>
        public string ProjectFileExtension
        {
            get { return _projectFileExtension; }
            // The value is trimmed and a leading dot is added when missing, so "abc" and " .abc "
            // both store ".abc". An empty or whitespace value leaves the previous extension in
            // place, and a null value throws.
            set
            {
                string temp = value.Trim();
                if (temp.Length > 0)
                {
                    if (temp[0] != '.')
                        _projectFileExtension = "." + temp;
                    else
                        _projectFileExtension = temp;
                }
            }
        }

        List<String> _legacyExts = new List<String>();
        public List<String> ProjectLegacyFileExtensions
        {
            get { return _legacyExts; }
        }

        /// <summary>
        /// Adds the extension only if an identical string is not already present; comparison is
        /// exact and case-sensitive, so ".ABC" and ".abc" are both kept.
        /// </summary>
        public void AddLegacyExt(String ext)
        {
            bool foundIt = false;
            foreach (String s in _legacyExts)
            {
                if (s == ext)
                {
                    foundIt = true;
                }
            }
            if (!foundIt)
            {
                _legacyExts.Add(ext);
            }
        }


        List<IProductSystemDefinition> _systems = new List<IProductSystemDefinition>();
        public List<IProductSystemDefinition> SystemDefinitions
        {
            get { return _systems; }
        }

        #region Enable/Disable Features and Functionality

        /**
         * Each of these can be initialized individually by calling the base class 
         * ProductDefinition.SetFeature(name, onOff) during construction of the 
         * product's concrete definition class. 
         */

        List<AddinFeature> _features = new List<AddinFeature>();

        /**
         * Return the list of features known to this product.
         */
        public List<AddinFeature> ProductFeatures
        {
            get { return _features; }
        }

        /**
         * Determine if a product has marked a specific feature as one that it
         * wants to have enabled and have its extra functionality included.
         */
        public bool IsFeatureEnabled(string featureName)
        {
            AddinFeature feature = this.FindFeature(featureName);
            if (feature != null)
            {
                return feature.IsEnabled;
            }
            return false;
        }

        /**
         * Determine if a product wants to register and/or delete its
         * project file extensions.
         *
         * For products that do register their extensions, it may be required
         * to override this to return false so that the script API 
         * ScriptingAPI.CoreApplication.DoRegisterProductExtensions()
         * can be executed at the end of the Initialization handler.
         */
        public virtual bool DoRegisterFileType()
        {
            return true;
        }

        /// <summary>
        /// Returns the first feature with a matching name, or null when none matches.
        /// </summary>
        private AddinFeature FindFeature(string name)
        {
            return _features.Find(delegate(AddinFeature f) { return f.FeatureName == name; });
        }

        #endregion
    }
}
