using System;
using Melviren.Prireza.AddinProductBase.Geom.Data;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Prireza.AddinProductBase.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class AcquireDataConnectionInvoker
    {
        /// <summary>Asynchronously invokes the command with the given arguments using the given query context.</summary>
        public static Output<System.Guid> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.String DataType)
        {
            // Create and setup invoker
            AcquireDataConnectionInvoker invoker = new AcquireDataConnectionInvoker();
            invoker.SetEntity(Entity);
            invoker.SetDataType(DataType);

            // Create return value
            Output<System.Guid> runValue = new Output<System.Guid>();
            invoker.SetConnectionKey(runValue);

            // Async invoke
            ((IQueryContext)context).InvokeAsync(Name, invoker._args);
            return runValue;
        }

        /// <summary>Synchronously invokes the command with the given arguments using the given query context.</summary>
        public static System.Guid InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.String DataType)
        {
            // Create and setup invoker
            AcquireDataConnectionInvoker invoker = new AcquireDataConnectionInvoker();
            invoker.SetEntity(Entity);
            invoker.SetDataType(DataType);

            // Create return value
            Output<System.Guid> runValue = new Output<System.Guid>();
            invoker.SetConnectionKey(runValue);

            // Async invoke with wait
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
            return runValue.Get();
        }
        
        /// <summary>Creates a new AcquireDataConnectionInvoker</summary>
        public static AcquireDataConnectionInvoker Create()
        {
            return new AcquireDataConnectionInvoker();
        }
        
        /// <summary>Sets the value of the Entity parameter.</summary>
        public AcquireDataConnectionInvoker SetEntity(Melmedex.Core.DataModel.DataReference Entity)
        {
            _args["Entity"] = Entity;
            return this;
        }
        
        /// <summary>Sets the value of the DataType parameter.</summary>
        public AcquireDataConnectionInvoker SetDataType(System.String DataType)
        {
            _args["DataType"] = DataType;
            return this;
        }
        
        /// <summary>Sets the value of the ConnectionKey parameter.</summary>
        public AcquireDataConnectionInvoker SetConnectionKey(object ConnectionKey)
        {
            _args["ConnectionKey"] = ConnectionKey;
            return this;
        }
        
        /// <summary>Synchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            CommandAsyncResult result = ((IQueryContext)context).InvokeAsync(Name, _args);
            result.Wait();
        }

        /// <summary>Asynchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
        
        public static string Name = "AcquireDataConnection";
        
        private ArgumentDictionary _args = new ArgumentDictionary();
    }

    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ConvertAbstractTransferDataToTextInvoker
    {
        /// <summary>Asynchronously invokes the command with the given arguments using the given query context.</summary>
        public static Output<string> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference EntityToConvert)
        {
            // Create and setup invoker
            ConvertAbstractTransferDataToTextInvoker invoker = new ConvertAbstractTransferDataToTextInvoker();
            invoker.SetEntityToConvert(EntityToConvert);

            // Create return value
            Output<string> runValue = new Output<string>();
            invoker.SetXML(runValue);

            // Async invoke
            ((IQueryContext)context).InvokeAsync(Name, invoker._args);
            return runValue;
        }

        /// <summary>Synchronously invokes the command with the given arguments using the given query context.</summary>
        public static string InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference EntityToConvert)
        {
            // Create and setup invoker
            ConvertAbstractTransferDataToTextInvoker invoker = new ConvertAbstractTransferDataToTextInvoker();
            invoker.SetEntityToConvert(EntityToConvert);

            // Create return value
            Output<string> runValue = new Output<string>();
            invoker.SetXML(runValue);

            // Async invoke with wait
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
            return runValue.Get();
        }
        
        /// <summary>Creates a new ConvertAbstractTransferDataToTextInvoker</summary>
        public static ConvertAbstractTransferDataToTextInvoker Create()
        {
            return new ConvertAbstractTransferDataToTextInvoker();
        }
        
        /// <summary>Sets the value of the EntityToConvert parameter.</summary>
        /// <summary>@summary Reference to the the entity</summary>
        public ConvertAbstractTransferDataToTextInvoker SetEntityToConvert(Melmedex.Core.DataModel.DataReference EntityToConvert)
        {
            _args["EntityToConvert"] = EntityToConvert;
            return this;
        }
        
        /// <summary>Sets the value of the XML parameter.</summary>
        public ConvertAbstractTransferDataToTextInvoker SetXML(Output<string> XML)
        {
            _args["XML"] = XML;
            return this;
        }
        
        /// <summary>Synchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            CommandAsyncResult result = ((IQueryContext)context).InvokeAsync(Name, _args);
            result.Wait();
        }

        /// <summary>Asynchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
        
        public static string Name = "ConvertAbstractTransferDataToText";
        
        private ArgumentDictionary _args = new ArgumentDictionary();
    }

    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ReleaseDataConnectionInvoker
    {
        /// <summary>Asynchronously invokes the command with the given arguments using the given query context.</summary>
        public static CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.Object ConnectionKey)
        {
            // Create and setup invoker
            ReleaseDataConnectionInvoker invoker = new ReleaseDataConnectionInvoker();
            invoker.SetEntity(Entity);
            invoker.SetConnectionKey(ConnectionKey);

            // Async invoke
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>Synchronously invokes the command with the given arguments using the given query context.</summary>
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.Object ConnectionKey)
        {
            // Create and setup invoker
            ReleaseDataConnectionInvoker invoker = new ReleaseDataConnectionInvoker();
            invoker.SetEntity(Entity);
            invoker.SetConnectionKey(ConnectionKey);

            // Async invoke with wait
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }
        
        /// <summary>Creates a new ReleaseDataConnectionInvoker</summary>
        public static ReleaseDataConnectionInvoker Create()
        {
            return new ReleaseDataConnectionInvoker();
        }
        
        /// <summary>Sets the value of the Entity parameter.</summary>
        public ReleaseDataConnectionInvoker SetEntity(Melmedex.Core.DataModel.DataReference Entity)
        {
            _args["Entity"] = Entity;
            return this;
        }
        
        /// <summary>Sets the value of the ConnectionKey parameter.</summary>
        public ReleaseDataConnectionInvoker SetConnectionKey(object ConnectionKey)
        {
            _args["ConnectionKey"] = ConnectionKey;
            return this;
        }
        
        /// <summary>Synchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            CommandAsyncResult result = ((IQueryContext)context).InvokeAsync(Name, _args);
            result.Wait();
        }

        /// <summary>Asynchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
        
        public static string Name = "ReleaseDataConnection";
        
        private ArgumentDictionary _args = new ArgumentDictionary();
    }

    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RetrieveDataInvoker
    {
        /// <summary>Asynchronously invokes the command with the given arguments using the given query context.</summary>
        public static Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.Object ConnectionKey)
        {
            // Create and setup invoker
            RetrieveDataInvoker invoker = new RetrieveDataInvoker();
            invoker.SetEntity(Entity);
            invoker.SetConnectionKey(ConnectionKey);

            // Create return value
            Output<Melmedex.Core.DataModel.DataReference> runValue = new Output<Melmedex.Core.DataModel.DataReference>();
            invoker.SetData(runValue);

            // Async invoke
            ((IQueryContext)context).InvokeAsync(Name, invoker._args);
            return runValue;
        }

        /// <summary>Synchronously invokes the command with the given arguments using the given query context.</summary>
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Entity, System.Object ConnectionKey)
        {
            // Create and setup invoker
            RetrieveDataInvoker invoker = new RetrieveDataInvoker();
            invoker.SetEntity(Entity);
            invoker.SetConnectionKey(ConnectionKey);

            // Create return value
            Output<Melmedex.Core.DataModel.DataReference> runValue = new Output<Melmedex.Core.DataModel.DataReference>();
            invoker.SetData(runValue);

            // Async invoke with wait
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
            return runValue.Get();
        }
        
        /// <summary>Creates a new RetrieveDataInvoker</summary>
        public static RetrieveDataInvoker Create()
        {
            return new RetrieveDataInvoker();
        }
        
        /// <summary>Sets the value of the Entity parameter.</summary>
        public RetrieveDataInvoker SetEntity(Melmedex.Core.DataModel.DataReference Entity)
        {
            _args["Entity"] = Entity;
            return this;
        }
        
        /// <summary>Sets the value of the ConnectionKey parameter.</summary>
        public RetrieveDataInvoker SetConnectionKey(object ConnectionKey)
        {
            _args["ConnectionKey"] = ConnectionKey;
            return this;
        }
        
        /// <summary>Sets the value of the Data parameter.</summary>
        public RetrieveDataInvoker SetData(Output<Melmedex.Core.DataModel.DataReference> Data)
        {
            _args["Data"] = Data;
            return this;
        }
        
        /// <summary>Synchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            CommandAsyncResult result = ((IQueryContext)context).InvokeAsync(Name, _args);
            result.Wait();
        }

        /// <summary>Asynchronously invokes the command with the arguments set on this invoker using the given query context.</summary>
        public CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
        
        public static string Name = "RetrieveData";
        
        private ArgumentDictionary _args = new ArgumentDictionary();
    }
}
