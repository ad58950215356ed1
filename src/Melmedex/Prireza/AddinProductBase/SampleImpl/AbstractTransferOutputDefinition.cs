/*
 * Base for transfer output definitions. It holds a transfer name, a user display name, the
 * provider's entity type string and an enabled flag, and leaves creating the provider to
 * subclasses. The three strings have protected setters, so only subclasses set them, as the shown
 * definitions do in their constructors. Enabled is publicly settable and starts false.
 */
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;

namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    public abstract class AbstractTransferOutputDefinition : IComponentTransferOutputDefinition
    {
        private string _transferName;
        private string _transferUserDisplayName;
        /// <summary>
        /// Backs TransferDataProviderType. Subclasses set it to the type string of the provider
        /// entity that their CreateDataProvider returns.
        /// </summary>
        private string _exposedTransferProviderType;
        private bool _enabled;

        public string TransferName
        {
            get { return _transferName; }
            protected set { _transferName = value; }
        }

        public string TransferUserDisplayName
        {
            get { return _transferUserDisplayName; }
            protected set { _transferUserDisplayName = value; }
        }

        public string TransferDataProviderType
        {
            get { return _exposedTransferProviderType; }
            protected set { _exposedTransferProviderType = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// The shown subclasses take a write lock on containerObj while constructing the provider
        /// and return a new entity on each call.
        /// </summary>
        public abstract AbstractTransferDataProvider CreateDataProvider(
                                                            IFullContext context, 
                                                            DataObjectContainer containerObj);
    }
}
