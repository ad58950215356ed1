using System;
using Melmedex.Core.DataModel;
using Melmedex.Prireza.AddinProductBase;

namespace Melmedex.Prireza.Core.Data
{
    /// <summary>
    /// One connection a downstream component holds to an upstream provider.
    /// </summary>
    public class UpstreamTransferConnectionInfo
    {
        public string SourceName { get; set; }
        public DataReference Provider { get; set; }
        public IComponentTransferInputDefinition InputDefinition { get; set; }
        public Guid ConnectionKey { get; set; }
        /// <summary>
        /// The transfer entity of the last retrieve, or null when nothing was retrieved since the
        /// connection was made.
        /// </summary>
        public DataReference RetrievedData { get; set; }
    }
}
