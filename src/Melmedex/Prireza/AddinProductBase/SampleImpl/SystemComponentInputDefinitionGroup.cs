/*
 * Groups transfer input definitions under a name and a display name, and maps each input
 * definition to an integer. The display name falls back to the name when none is given. Enabled
 * starts false.
 */
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    public class SystemComponentInputDefinitionGroup : IComponentTransferInputDefinitionGroup
    {
        public SystemComponentInputDefinitionGroup(string name , string displayName)
        {
            this._name = name;
            this._displayName = displayName;
            // Only null triggers the fallback. ("Loads", null) gives the display name "Loads",
            // while ("Loads", "") keeps the empty string.
            if (displayName == null)
            {
                this._displayName = name;
            }
        }

        bool _enabled;
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        string _name ="";
        public string TransferInputGroupName
        {
            get { return _name; }
            set { _name = value; }
        }

        string _displayName ="";
        public string TransferInputGroupDisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }


        /// <summary>
        /// Keys are unique. Calling Add twice with the same input definition throws, while
        /// assigning through the indexer overwrites its integer.
        /// </summary>
        Dictionary < IComponentTransferInputDefinition , int > _inputs = new Dictionary< IComponentTransferInputDefinition , int >();
        public Dictionary< IComponentTransferInputDefinition , int > Inputs
        {
            get { return _inputs; }
        }
    }
}
