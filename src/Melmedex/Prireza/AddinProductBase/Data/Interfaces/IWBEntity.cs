/*
 * Gives implementers one get-only property exposing their DataContainerReference.
 */
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Prireza.AddinProductBase.Data.Interfaces
{
    public interface IWBEntity
    {
        DataContainerReference Container { get; }
    }

}
