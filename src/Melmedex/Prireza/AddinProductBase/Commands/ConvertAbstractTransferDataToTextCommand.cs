using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.AddinProductBase.Data;

namespace Melmedex.Prireza.AddinProductBase.Commands
{
    /// <summary>
    /// Command used to convert an AbstractTransferDataEntity to an XML string
    /// this is used for testing and called from the transfer testing system
    /// </summary>
    /// <see cref="AbstractTransferDataEntity"/>
    [Command(Namespace = "Prireza", Exposure = ExposureLevel.ScriptingDeveloper)]
    public class ConvertAbstractTransferDataToTextCommand : ICommand
    {

        /// <summary>
        /// Must refer to an AbstractTransferDataEntity. Any other entity makes Bind fail, which is
        /// caught below.
        /// </summary>
        [Parameter]
        public DataReference EntityToConvert;

#pragma warning disable 649     //Remove warning about XML being unassigned. XML must be a public field for command execution to work
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<string> XML;
#pragma warning restore 649   
        /// <summary>
        /// Exposed command method
        /// </summary>
        /// <param name="context"></param>
        public void Execute(IFullContext context)
        {
            try
            {
                AbstractTransferDataEntity entity = context.Project.Bind<AbstractTransferDataEntity>(EntityToConvert);
                // XML is set only from here, so it stays unset on every failure path.
                XML.SetIfNotNull(entity.ConvertToText(context));
            }
            catch
            {
                // Any failure in binding or conversion ends the command quietly without setting
                // XML, so the caller gets no text instead of an error.
                return;
            }
        }
    }
}
