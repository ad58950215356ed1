using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase.Data
{
    /// <summary>
    /// Abstract base input def for Essential Transfers. Implements baseline behavior for a Transfer Input Definition
    /// </summary>
    public abstract class AbstractTransferInputDefinition : IComponentTransferInputDefinition
    {
        /// <summary>
        /// Ctor for AbstractTransferInputDefinition
        /// </summary>
        public AbstractTransferInputDefinition(string upstreamProviderName)
        {
            // The name is stored as given; null and empty are not rejected, so derived types that
            // rely on a provider name must supply one.
            _providerName = upstreamProviderName;
        }
        /// <summary>
        /// The upstream provider entity type name.
        /// </summary>
        public string UpstreamProviderEntityName
        {
            get { return _providerName; }
            // Only derived definitions may retarget the upstream provider after construction, for
            // example once the provider type is known.
            protected set { _providerName = value; }
        }
        /// <summary>
        /// Backing field shared by the constructor and the protected setter.
        /// </summary>
        private string _providerName;
        /// <summary>
        /// Creates the block to be consumed by the downstream system.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="transferEntityRef">The consumer entity reference.</param>
        /// <param name="system">The system.</param>
        /// <param name="strDownstreamSystem">The downstream system type.</param>
        /// <returns></returns>
        public abstract Block CreatBlockForDesktop(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system, string strDownstreamSystem);
        /// <summary>
        /// Gets any additional arguments for acquiring the data. Some systems, for example Icepak, need to know the DataType prior to acquire.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="transferEntityRef">The consumer entity reference.</param>
        /// <param name="system">The system.</param>
        /// <returns>Data type in the the arguments.</returns>
        public abstract Dictionary<string, object> ExtraArgumentsForUpstreamAcquire(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system);
    }
}
