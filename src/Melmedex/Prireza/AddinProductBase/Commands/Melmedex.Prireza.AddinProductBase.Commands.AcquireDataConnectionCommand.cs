using System;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;
using Melmedex.Core.Events;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.AddinProductBase.Util;
namespace Melmedex.Prireza.AddinProductBase.Commands 
{
	using System.CodeDom.Compiler;
 
 	
    [Command(Namespace="Prireza", Exposure = ExposureLevel.Application)]
	public class AcquireDataConnectionCommand : ICommand, ICommandBase {
		public void Execute(IFullContext context) {
			DataReference componentTransferOwner = EntityUtil.GetEntity(context, "PrirezaComponentTransferManagerEntityType", Entity.Container);
			if (componentTransferOwner != null)
			{
				IComponentTransferDataManagerModifier transferManagerMod = context.Project.Bind<IComponentTransferDataManagerModifier>(componentTransferOwner);
				Guid retVal = transferManagerMod.AcquireDataConnection(context, Entity, DataType);
				Output.SetIfNotNull(ConnectionKey, retVal);
				_publishEvent(context, retVal);
			}

		}

		private void _publishEvent(IFullContext context, Guid key)
		{
			StandardDataEvent evt = new StandardDataEvent("AddTransferTarget", "PrirezaAddin");
			evt.AddData("TransferProviderEntity", Entity);
			evt.AddData("TransferDataType", DataType);
			evt.AddData("TransferGUID", key);
			context.EventManager.PublishAndWait(evt);
		}
		[Parameter]
		public DataReference Entity;
		
		[Parameter]
		public string DataType;
		
		[Parameter(IsReturnValue = true)]
		public Output<System.Guid> ConnectionKey;
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<System.Guid> InvokeAsync(IProtectedContext context, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			context.InvokeAsync(command);
			return output;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.Guid InvokeAndWait(IProtectedContext context, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			var config = new InvokeConfiguration();
			config.WillBeWaitedFor = true;
			context.InvokeAsync(config, command).Wait();
            return output.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<System.Guid> InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			context.InvokeAsync(progressMonitor, command);
            return output;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.Guid InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			var config = new InvokeConfiguration();
			config.WillBeWaitedFor = true;
			config.ProgressMonitor = progressMonitor;
			context.InvokeAsync(config, command).Wait();
            return output.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<System.Guid> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			context.InvokeAsync(invokeConfiguration, command);
            return output;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.Guid InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();
            return output.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<System.Guid> InvokeAsync(DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			CurrentContext.AsCommandContext.InvokeAsync(command);
            return output;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.Guid InvokeAndWait(DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			var config = new InvokeConfiguration();
			config.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(config, command).Wait();
            return output.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<System.Guid> InvokeAsync(InvokeConfiguration invokeConfiguration, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return output;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.Guid InvokeAndWait(InvokeConfiguration invokeConfiguration, DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return output.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static AcquireDataConnectionCommand Create() {
			var command = new AcquireDataConnectionCommand();
			return command;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static AcquireDataConnectionCommand Create(DataReference Entity, string DataType) {
			var command = new AcquireDataConnectionCommand();
			command.SetEntity(Entity);
			command.SetDataType(DataType);
			var output = new Output<System.Guid>();
			command.SetConnectionKey(output);
			return command;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public AcquireDataConnectionCommand SetEntity(DataReference new_Entity) {
			Entity = new_Entity;
			_arguments_.Add("Entity");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public AcquireDataConnectionCommand SetDataType(string new_DataType) {
			DataType = new_DataType;
			_arguments_.Add("DataType");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public AcquireDataConnectionCommand SetConnectionKey(Output<System.Guid> new_ConnectionKey) {
			ConnectionKey = new_ConnectionKey;
			_arguments_.Add("ConnectionKey");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.Guid InvokeAndWait(IProtectedContext context) {
			if ((ConnectionKey == null)) {
				SetConnectionKey(new Output<System.Guid>());
			}
			context.InvokeAsync(this).Wait();
			return ConnectionKey.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<System.Guid> InvokeAsync(IProtectedContext context) {
			if ((ConnectionKey == null)) {
				SetConnectionKey(new Output<System.Guid>());
			}
			context.InvokeAsync(this);
			return ConnectionKey;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.Guid InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context) {
			if ((ConnectionKey == null)) {
				SetConnectionKey(new Output<System.Guid>());
			}
			context.InvokeAsync(progressMonitor, this).Wait();
			return ConnectionKey.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<System.Guid> InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context) {
			if ((ConnectionKey == null)) {
				SetConnectionKey(new Output<System.Guid>());
			}
			context.InvokeAsync(progressMonitor, this);
			return ConnectionKey;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_ = false;
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _argumentsList_;
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _arguments_ {
			get {
				if ((_argumentsList_ == null)) {
					_argumentsList_ = new System.Collections.Generic.List<string>();
				}
				return _argumentsList_;
			}
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ {
			get {
				return _argumentsList_;
			}
			set {
				_argumentsList_ = new System.Collections.Generic.List<string>(value);
			}
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName) {
			if ((paramName == "Entity")) {
				return "The provider entity reference. This will be in the same container that\r\n exposes the transfer connection";
				
			}
			return null;
		}
	}
}
