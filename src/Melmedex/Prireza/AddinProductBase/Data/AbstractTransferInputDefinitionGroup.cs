using System;
using System.Collections.Generic;
using System.Linq;

namespace Melmedex.Prireza.AddinProductBase.Data
{
    /// <summary>
    /// Implements behavior for a Transfer Input Definition Group.
    /// </summary>
    public class AbstractTransferInputDefinitionGroup : IComponentTransferInputDefinitionGroup
    {
        /// <summary>
        /// Holds null until a caller sets the group name.
        /// </summary>
        private string _groupName;
        private string _groupDisplayName;
        /// <summary>
        /// Keys are compared by reference unless a definition overrides equality, so adding the
        /// same definition twice with Add throws instead of replacing its value.
        /// </summary>
        private Dictionary<IComponentTransferInputDefinition, int> _inputs = new Dictionary<IComponentTransferInputDefinition, int>();
        /// <summary>
        /// Starts false and only derived groups can change it through the protected setter.
        /// </summary>
        private bool _enabled;
        /// <summary>
        /// The internal group name. Used to assist with data retrieval from transfer input information requests.
        /// </summary>
        public string TransferInputGroupName { get { return _groupName; } set { _groupName = value; } }

        /// <summary>
        /// The group display name. Used in the user interface as the drop down group name.
        /// </summary>
        public string TransferInputGroupDisplayName 
        {
            get { return _groupDisplayName; }
            set { _groupDisplayName = value; }
        }
        /// <summary>
        /// The Dictionary of Abstract Transfer Input defintions. Used by an instance of the Consumer to get all of the Transfer Input Definitions for this group.
        /// </summary>
        public Dictionary<IComponentTransferInputDefinition, int> Inputs { get { return _inputs; } }

        /// <summary>
        /// Flags if this Data Group is Enabled. If it has a data consumer parameter requesting it, it is <c>TRUE</c>--otherwise it will be <c>FALSE</c>.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            protected set { _enabled = value; }
        }
    }
}
