using System.Collections.Generic;
using System.Xml.Linq;

namespace Melmedex.Prireza.CoreDotNet.IO
{
    /// <summary>
    /// A named set of fields handed to a product desktop. Written as XML, it is one element named
    /// after the block, each field an attribute and each dictionary a child element.
    /// </summary>
    public class Block
    {
        private readonly string _name;
        private readonly List<KeyValuePair<string, object>> _fields = new List<KeyValuePair<string, object>>();
        private readonly List<KeyValuePair<string, Dictionary<string, object>>> _dictionaries = new List<KeyValuePair<string, Dictionary<string, object>>>();

        public Block(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public void Add(string name, object value)
        {
            _fields.Add(new KeyValuePair<string, object>(name, value));
        }

        public void AddDictionary(string name, Dictionary<string, object> values)
        {
            _dictionaries.Add(new KeyValuePair<string, Dictionary<string, object>>(name, values));
        }

        /// <summary>
        /// Copies this block's fields into another block; subclasses add their own fields instead.
        /// </summary>
        public virtual void InjectFieldsInto(Block block)
        {
            foreach (var field in _fields)
            {
                block.Add(field.Key, field.Value);
            }
            foreach (var dictionary in _dictionaries)
            {
                block.AddDictionary(dictionary.Key, dictionary.Value);
            }
        }

        public XElement ToXml()
        {
            XElement element = new XElement(_name);
            foreach (var field in _fields)
            {
                element.SetAttributeValue(field.Key, field.Value ?? "");
            }
            foreach (var dictionary in _dictionaries)
            {
                XElement child = new XElement(dictionary.Key);
                foreach (var entry in dictionary.Value)
                {
                    child.SetAttributeValue(entry.Key, entry.Value ?? "");
                }
                element.Add(child);
            }
            return element;
        }
    }
}
