/*
 * Describes a product system: its design type, abbreviation, default name, toolbox name, image,
 * and an ordered list of component definitions. SystemAbbreviation falls back to the design type
 * when no abbreviation is set. AddComponent appends to the list but skips null input.
 */
using System.Collections.Generic;
using Melmedex.Prireza.CoreDotNet;
namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    public class SystemDefinition: IProductSystemDefinition
    {
        string _designType = "";
        public string DesignType
        {
            get { return _designType; }
            set { _designType = value; }
        }

        string _systemAbbreviation = "";
        public string SystemAbbreviation
        {
            get 
            { 
                // Null and empty both count as unset. With DesignType "Tx" and no abbreviation the
                // getter returns "Tx"; once the abbreviation is set to "T" it returns "T".
                if(_systemAbbreviation == null || _systemAbbreviation.Length ==0)
                {
                    return _designType; 
                }
                return _systemAbbreviation; 
            }
            set { _systemAbbreviation = value; }
        }

        string _defaultSystemName = "";
        public string DefaultSystemName
        {
            get { return _defaultSystemName; }
            set { _defaultSystemName = value; }
        }

        string _toolboxName = "";
        public string ToolboxName
        {
            get { return _toolboxName; }
            set { _toolboxName = value; }
        }

        string _image = "";
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }


        List<IProductSystemComponentDefinition> _components = new List<IProductSystemComponentDefinition>();
        public List<IProductSystemComponentDefinition> Components
        {
            get { return _components; }
            // The public setter can replace the list, even with null. For that reason AddComponent
            // checks _components and silently drops the addition, just as it drops a null compDef.
            set { _components = value; }
        }

        public void AddComponent(IProductSystemComponentDefinition compDef)
        {
            if (compDef != null && _components != null)
            {
                _components.Add(compDef);
            }
        }
    }
}
