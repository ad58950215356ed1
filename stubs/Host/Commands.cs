// Stand-in for the host workbench framework: commands, command contexts and their invocation.
// A command runs at once on the caller's thread; its result rethrows a failure on Wait().
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Core.ProgressMonitoring
{
    public interface IProgressMonitor
    {
    }
}

namespace Melmedex.Core.Commands
{
    public interface ICommandBase
    {
    }

    public interface ICommand
    {
        void Execute(IFullContext context);
    }

    public interface IQueryContext
    {
        Project Project { get; }
        IDisposable ContainerReadLock(DataContainerReference container);
        CommandAsyncResult InvokeAsync(string name, ArgumentDictionary args);
    }

    public interface IProtectedContext
    {
        CommandAsyncResult InvokeAsync(ICommand command);
        CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, ICommand command);
        CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, ICommand command);
    }

    public interface IFullContext : IQueryContext, IProtectedContext
    {
        IDisposable ContainerWriteLock(DataContainerReference container);
        EventManager EventManager { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CommandAttribute : Attribute
    {
        public string Namespace { get; set; }
        public ExposureLevel Exposure { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterAttribute : Attribute
    {
        public bool IsOptional { get; set; }
        public bool IsReturnValue { get; set; }
    }

    /// <summary>Named command arguments.</summary>
    public class ArgumentDictionary : Dictionary<string, object>
    {
    }

    /// <summary>Holds a value that a command returns.</summary>
    public class Output<T>
    {
        private T _value;

        public T Get() { return _value; }

        public void SetIfNotNull(T value)
        {
            if (value != null)
                _value = value;
        }
    }

    public static class Output
    {
        public static void SetIfNotNull<T>(Output<T> output, T value)
        {
            output?.SetIfNotNull(value);
        }
    }

    public class InvokeConfiguration
    {
        public bool WillBeWaitedFor { get; set; }
        public IProgressMonitor ProgressMonitor { get; set; }

        public InvokeConfiguration Clone()
        {
            return (InvokeConfiguration)MemberwiseClone();
        }
    }

    /// <summary>The outcome of a command run; Wait rethrows the command's failure.</summary>
    public class CommandAsyncResult
    {
        private readonly Exception _failure;

        internal CommandAsyncResult(Exception failure)
        {
            _failure = failure;
        }

        public void Wait()
        {
            if (_failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(_failure).Throw();
        }
    }

    public static class CurrentContext
    {
        /// <summary>The context the host sets when it opens a project.</summary>
        public static CommandContext AsCommandContext { get; set; }
    }

    /// <summary>The context a command runs in; each command runs in a child of its caller's context.</summary>
    public class CommandContext : IFullContext
    {
        private readonly string _commandName;

        public CommandContext(Project project)
        {
            Project = project;
        }

        private CommandContext(CommandContext parent, string commandName)
        {
            Project = parent.Project;
            ParentContext = parent;
            _commandName = commandName;
        }

        public Project Project { get; }
        public CommandContext ParentContext { get; }
        public EventManager EventManager { get { return Project.EventManager; } }

        public IDisposable ContainerReadLock(DataContainerReference container)
        {
            return Project.Find(container).Lock();
        }

        public IDisposable ContainerWriteLock(DataContainerReference container)
        {
            return Project.Find(container).Lock();
        }

        /// <summary>Finds the [Command] class named name + "Command" and sets its fields from args.</summary>
        public CommandAsyncResult InvokeAsync(string name, ArgumentDictionary args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == name + "Command" && t.IsDefined(typeof(CommandAttribute)) && typeof(ICommand).IsAssignableFrom(t));
            if (type == null)
                return new CommandAsyncResult(new ArgumentException("No command " + name));
            ICommand command = (ICommand)Activator.CreateInstance(type);
            foreach (KeyValuePair<string, object> arg in args)
            {
                FieldInfo field = type.GetField(arg.Key, BindingFlags.Public | BindingFlags.Instance);
                if (field == null)
                    return new CommandAsyncResult(new ArgumentException(name + " has no parameter " + arg.Key));
                field.SetValue(command, arg.Value);
            }
            return InvokeAsync(command);
        }

        public CommandAsyncResult InvokeAsync(ICommand command)
        {
            try
            {
                command.Execute(new CommandContext(this, command.GetType().Name));
                return new CommandAsyncResult(null);
            }
            catch (Exception e)
            {
                return new CommandAsyncResult(e);
            }
        }

        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, ICommand command)
        {
            return InvokeAsync(command);
        }

        public CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, ICommand command)
        {
            return InvokeAsync(command);
        }

        public override string ToString()
        {
            return _commandName == null ? "CommandContext" : "CommandContext for " + _commandName;
        }
    }
}
