#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Prireza.AddinProductBase.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public partial class RetrieveDataCommand
    {
        /// <summary>Creates a new <see cref="global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand"/> and returns it for further customization.</summary>
        /// <see cref="global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand"/>
        public static RetrieveDataCommand Create()
        {
            return new RetrieveDataCommand();
        }
        
        /// <summary>Creates a new <see cref="global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand"/> and returns it for further customization.</summary>
        /// <param name="Entity"></param>
        /// <param name="ConnectionKey"></param>
        /// <see cref="global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand"/>
        public static RetrieveDataCommand Create(global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            RetrieveDataCommand command = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            command.SetData(Datatemp);
            return command;
        }

        /// <summary>Synchronously invokes this command on the default implementation with for example the default command context/queue/progress monitor/configuration</summary>
        /// <param name="context"></param>
        /// <returns>
        /// An Output object that can be used to obtain the return value.
        /// </returns>
        public global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            if (Data == null)
            {
                SetData(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>());
            }
            CommandAsyncResult result = context.InvokeAsync(this);
            result.Wait();
            return Data.Get();
        }
        
        /// <summary>Asynchronously invokes this command on the default command implementation with for example the default command context/queue/progress monitor/configuration</summary>
        /// <param name="context"></param>
        /// <returns>
        /// An Output object that can be used to obtain the return value after the command has finished executing. Note that, unlike the 
        /// InvokeAndWait version, the command will NOT create local instances of Output objects if not set and the return value can therefore only be obtained if the 
        /// caller manually sets up the Output object and keep a reference to it. If the command just has one return value marked by being the output
        /// parameter marked with IsReturnValue = True, that Output object can also be acquired through the GetOutput method on the returned CommandAsyncResult.
        /// This method is not generated for void commands.
        /// </returns>
        public global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            if (Data == null)
            {
                SetData(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>());
            }
            CommandAsyncResult result = context.InvokeAsync(this);
            return Data;
        }

        /// <summary>Synchronously invokes this command on the default implementation using the given progress monitor with for example the default command context/queue/configuration</summary>
        /// <param name="progressMonitor"></param>
        /// <param name="context"></param>
        /// <returns>
        /// An Output object that can be used to obtain the return value.
        /// </returns>
        public global::Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            if (Data == null)
            {
                SetData(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>());
            }
            CommandAsyncResult result = context.InvokeAsync(progressMonitor, this);
            result.Wait();
            return Data.Get();
        }
        
        /// <summary>Asynchronously invokes this command on the default command implementation using the given progress monitor with for example the default command context/queue/configuration</summary>
        /// <param name="progressMonitor"></param>
        /// <param name="context"></param>
        /// <returns>
        /// An Output object that can be used to obtain the return value after the command has finished executing. Note that, unlike the 
        /// InvokeAndWait version, the command will NOT create local instances of Output objects if not set and the return value can therefore only be obtained if the 
        /// caller manually sets up the Output object and keep a reference to it. If the command just has one return value marked by being the output
        /// parameter marked with IsReturnValue = True, that Output object can also be acquired through the GetOutput method on the returned CommandAsyncResult.
        /// This method is not generated for void commands.
        /// </returns>
        public global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            if (Data == null)
            {
                SetData(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>());
            }
            CommandAsyncResult result = context.InvokeAsync(progressMonitor, this);
            return Data;
        }
        
        /// <summary>Synchronously invokes this command using the given command configuration with extent members</summary>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            // Invoke command on invoke configuration
            InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, local).Wait();
            return Datatemp.Get();
        }
        
        /// <summary>Asynchronously invokes this command using the given command configuration with extent members</summary>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            context.InvokeAsync(local);
            return Datatemp;
        }
        
        /// <summary>Synchronously invokes this command using the given command configuration with extent members</summary>
        /// <param name="progressMonitor"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            // Invoke command on invoke configuration
            InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, local).Wait();
            return Datatemp.Get();
        }
        
        /// <summary>Asynchronously invokes this command using the given command configuration with extent members</summary>
        /// <param name="progressMonitor"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            context.InvokeAsync(progressMonitor, local);
            return Datatemp;
        }

        /// <summary>Synchronously invokes this command on the given context using the given command configuration with extent members</summary>
        /// <param name="invokeConfiguration"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            // Clone and configure the clone to be wait for completion
            InvokeConfiguration config = invokeConfiguration.Clone();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, local).Wait();
            return Datatemp.Get();
        }

        /// <summary>Asynchronously invokes this command on the given context using the given command configuration with extent members</summary>
        /// <param name="invokeConfiguration"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            context.InvokeAsync(invokeConfiguration, local);
            return Datatemp;
        }

        /// <summary>Synchronously invokes this command on the global command context</summary>
        /// <see cref="global::Melmedex.Core.Commands.CommandContext"/>
        public static global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            // Invoke command on invoke configuration
            InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(config, local).Wait();
            return Datatemp.Get();
        }
        
        /// <summary>Asynchronously invokes this command using the global command context</summary>
        /// <see cref="global::Melmedex.Core.Commands.CommandContext"/>
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            CurrentContext.AsCommandContext.InvokeAsync(local);
            return Datatemp;
        }

        /// <summary>Synchronously invokes this command using the given command configuration on the global command context with specific member that also can be combined with other member from the main command</summary>
        /// <param name="invokeConfiguration"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        /// <see cref="global::Melmedex.Core.Commands.CommandContext"/>
        public static global::Melmedex.Core.DataModel.DataReference InvokeAndWait(global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            // Clone and configure the clone to be wait for completion
            InvokeConfiguration config = invokeConfiguration.Clone();
            config.WillBeWaitedFor = true;
            // Async invoke local with config
            CurrentContext.AsCommandContext.InvokeAsync(config, local).Wait();
            return Datatemp.Get();
        }

        /// <summary>Asynchronously invokes this command using the given command configuration on the global command context with specific member that also can be combined with other member from the main command</summary>
        /// <param name="invokeConfiguration"></param>
        /// <see cref="global::Melmedex.Core.Commands.InvokeConfiguration"/>
        /// <see cref="global::Melmedex.Core.Commands.CommandContext"/>
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> InvokeAsync(global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.DataReference Entity, global::System.Guid ConnectionKey)
        {
            // Create command object
            RetrieveDataCommand local = new global::Melmedex.Prireza.AddinProductBase.Commands.RetrieveDataCommand();
            
            // Add parameters to command
            local.SetEntity(Entity);
            local.SetConnectionKey(ConnectionKey);
            global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> Datatemp = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference>();
            local.SetData(Datatemp);

            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, local);
            return Datatemp;
        }

        /// <summary>Sets the value of the Entity parameter.</summary>
        /// <param name="new_Entity"></param>
        public RetrieveDataCommand SetEntity(global::Melmedex.Core.DataModel.DataReference new_Entity)
        {
            this.Entity = new_Entity;
            _arguments_.Add("Entity");
            return this;
        }
        
        /// <summary>Sets the value of the ConnectionKey parameter.</summary>
        /// <param name="new_ConnectionKey"></param>
        public RetrieveDataCommand SetConnectionKey(global::System.Guid new_ConnectionKey)
        {
            this.ConnectionKey = new_ConnectionKey;
            _arguments_.Add("ConnectionKey");
            return this;
        }
        
        /// <summary>Sets the value of the Data parameter.</summary>
        public RetrieveDataCommand SetData(global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.DataReference> new_Data)
        {
            this.Data = new_Data;
            _arguments_.Add("Data");
            return this;
        }
        
        /// <summary>The arguments specified when the command invocation was initiated.</summary>
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        /// <summary>Used internally to generate documentation.</summary>
        public static string _GetDocumentation_(string paramName)
        {
            // No documentation was specified in command definition
            return null;
        }
        
        public bool _IsArgListProcessed_ = false;
        
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_ = null;
        
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_;
            }
        }
    }
}
