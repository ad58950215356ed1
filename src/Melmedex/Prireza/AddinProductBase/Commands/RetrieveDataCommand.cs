/*
 * Finds the transfer manager entity for Entity's container and uses it to retrieve data.
 * EntityUtil.GetEntity is given the type name "PrirezaComponentTransferManagerEntityType" and
 * Entity.Container. The entity it returns is bound as IComponentTransferDataManagerModifier, and
 * RetrieveData is called with Entity and ConnectionKey. The result is passed to
 * Output.SetIfNotNull with Data.
 */
using System;
using Melmedex.Core.DataModel;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.AddinProductBase.Util;
using Melmedex.Core.Commands;

namespace Melmedex.Prireza.AddinProductBase.Commands
{
	[Command(Namespace = "Prireza", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Graph)]
	public partial class RetrieveDataCommand : ICommand
	{
		[Parameter]
		public DataReference Entity;
		[Parameter]
		public Guid ConnectionKey;

		[Parameter(IsReturnValue = true)]
		public Output<DataReference> Data;

		public void Execute(IFullContext context)
		{
			DataReference dataEntity = EntityUtil.GetEntity(context, "PrirezaComponentTransferManagerEntityType", Entity.Container);
			
			// If no manager entity is found, nothing is retrieved and Data is left untouched.
			if (dataEntity != null)
			{
				DataReference retrievedData = context.Project.Bind<IComponentTransferDataManagerModifier>(dataEntity).RetrieveData(context, Entity, ConnectionKey);
					
				Output.SetIfNotNull(Data, retrievedData);
			}
		}
	}
}
