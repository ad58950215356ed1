/*
 * Releases one transfer data connection through the component transfer manager in the given
 * entity's container, then announces the removal. Execute finds the manager entity, binds it to
 * the modifier interface, releases the connection for ConnectionKey, and only then publishes a
 * "RemoveTransferTarget" event. If no manager is found or binding fails, nothing happens and no
 * error is raised.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.AddinProductBase.Util;
using Melmedex.Core.Events;
using System;

namespace Melmedex.Prireza.AddinProductBase.Commands
{
    [Command(Namespace = "Prireza", Exposure = ExposureLevel.ScriptingDeveloper)]
    public class ReleaseDataConnectionCommand : ICommand
    {
        /// <summary>
        /// Entity for releasing a transfer data connection
        /// </summary>
        [Parameter]
        public DataReference Entity;
        /// <summary>
        /// ConnectionGUID for releasing a transfer data connection
        /// </summary>
        [Parameter]
        public Guid ConnectionKey;

        /// <summary>
        /// Exposed command method
        /// </summary>
        /// <param name="context"></param>
        public void Execute(IFullContext context)
        {
            // The manager is located by entity type name within Entity's container, not passed in
            // directly.
            DataReference managerEntity = EntityUtil.GetEntity(context, "PrirezaComponentTransferManagerEntityType", Entity.Container);
            if (managerEntity != null)
            {
                IComponentTransferDataManagerModifier manager = null;
                try
                {
                    manager = context.Project.Bind<IComponentTransferDataManagerModifier>(managerEntity);
                }
                catch (Exception)
                { }
                // A failed bind leaves manager null, so this check covers both a missing and an
                // unbindable manager.
                if (manager != null)
                {
                    manager.ReleaseDataConnection(context, Entity, ConnectionKey);
                    //Publish event that transfer has been removed
                    _publishEvent(context, ConnectionKey);
                }

            }
        }

        private void _publishEvent(IFullContext context, Guid key)
        {
            StandardDataEvent evt = new StandardDataEvent("RemoveTransferTarget", "PrirezaAddin");
            evt.AddData("TransferProviderEntity", Entity);
            evt.AddData("TransferGUID", key);
            // The event carries the provider entity and the released key; this call blocks until
            // it is handled.
            context.EventManager.PublishAndWait(evt);
        }
    }
}
