/*
 * Declares how a transfer-data provider reports its type string, builds a retrieval argument Block
 * and creates a transfer-data entity from an XML string.
 */
using Melmedex.Prireza.CoreDotNet.IO;
using Melmedex.Core.Commands;
namespace Melmedex.Prireza.AddinProductBase.Data.Interfaces
{
    public interface ITransferDataProvider
    {
        string GetTransferProviderType();
        /// <summary>
        /// Takes only a query context, while CreateTransferDataEntity takes a full context.
        /// </summary>
        Melmedex.Prireza.CoreDotNet.IO.Block GetRetrieveDataArgument(IQueryContext context, string transferDataStorageDirectory, ISystemForProducts system);
        AbstractTransferDataEntity CreateTransferDataEntity(IFullContext context, string absTransferDataStorageDirectory, string fromThisXML, ISystemForProducts systemInfo);

    }

}
