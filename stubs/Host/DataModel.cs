// Stand-in for the host workbench framework: the data model (references, containers, entities and
// the project that holds them). It does the work the add-in relies on, nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Utilities.Collections;

namespace Melmedex.Core.DataModel
{
    /// <summary>The text that names one entity in a project, such as "3:PrirezaGeometryProvider".</summary>
    public class DataIdentifier
    {
        private readonly string _text;

        public DataIdentifier(string text)
        {
            _text = text;
        }

        public static bool TryParse(string text, out DataIdentifier identifier)
        {
            identifier = null;
            if (string.IsNullOrWhiteSpace(text) || !text.Contains(':'))
                return false;
            identifier = new DataIdentifier(text.Trim());
            return true;
        }

        public override string ToString() { return _text; }
        public override bool Equals(object obj) { return obj is DataIdentifier other && other._text == _text; }
        public override int GetHashCode() { return _text.GetHashCode(); }
    }

    /// <summary>Refers to one entity: its registered type, its identifier and its container.</summary>
    public class DataReference
    {
        public DataReference(string type, DataIdentifier identifier, DataContainerReference container)
        {
            Type = type;
            DataIdentifier = identifier;
            Container = container;
        }

        public string Type { get; }
        public DataIdentifier DataIdentifier { get; }
        public DataContainerReference Container { get; }

        public override bool Equals(object obj) { return obj is DataReference other && other.DataIdentifier.Equals(DataIdentifier); }
        public override int GetHashCode() { return DataIdentifier.GetHashCode(); }
        public override string ToString() { return DataIdentifier + "@" + Type; }
    }
}

namespace Melmedex.Core.DataModel.ProjectSystem
{
    /// <summary>Refers to one data container of a project.</summary>
    public class DataContainerReference
    {
        internal DataContainerReference(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public override string ToString() { return Name; }
    }

    public interface IReadDataModel
    {
        object GetProperty(DataReference entity, string propertyName);
    }

    /// <summary>
    /// A project: its files folder and its data containers. An entity's properties are its public
    /// fields and properties marked [Spec], plus DisplayText (its name).
    /// </summary>
    public class Project : IReadDataModel
    {
        private readonly List<DataObjectContainer> _containers = new List<DataObjectContainer>();
        private int _lastId;

        public Project(string projectFilesDirectory)
        {
            ProjectFilesDirectory = Path.GetFullPath(projectFilesDirectory);
            Directory.CreateDirectory(ProjectFilesDirectory);
        }

        /// <summary>Opens a project on a folder and makes it the current command context's project.</summary>
        public static Project Open(string projectFilesDirectory)
        {
            Project project = new Project(projectFilesDirectory);
            CurrentContext.AsCommandContext = new CommandContext(project);
            return project;
        }

        public string ProjectFilesDirectory { get; }

        public EventManager EventManager { get; } = new EventManager();

        public DataObjectContainer CreateContainer(string name)
        {
            DataObjectContainer container = new DataObjectContainer(this, new DataContainerReference(name));
            _containers.Add(container);
            return container;
        }

        internal DataIdentifier NewIdentifier(string name)
        {
            return new DataIdentifier(Interlocked.Increment(ref _lastId) + ":" + name);
        }

        internal DataObjectContainer Find(DataContainerReference container)
        {
            return _containers.First(c => c.ContainerReference == container);
        }

        private DataObject Find(DataReference entity)
        {
            DataObject found = Find(entity.Container).Objects.FirstOrDefault(o => o.GetDataReference().Equals(entity));
            if (found == null)
                throw new ArgumentException("No entity " + entity);
            return found;
        }

        public T Bind<T>(DataReference entity) where T : class
        {
            T bound = Find(entity).Bind<T>();
            if (bound == null)
                throw new InvalidCastException(entity + " does not implement " + typeof(T).Name);
            return bound;
        }

        public IEnumerable<DataReference> GetDataReferencesByType(DataContainerReference container, string type)
        {
            return Find(container).Objects.Where(o => o.TypeString == type).Select(o => o.GetDataReference()).ToList();
        }

        public DataReference GetDataReference(DataIdentifier identifier)
        {
            return _containers.SelectMany(c => c.Objects).Select(o => o.GetDataReference())
                .FirstOrDefault(r => r.DataIdentifier.Equals(identifier));
        }

        public object GetProperty(DataReference entity, string propertyName)
        {
            if (!GetProperties(entity).TryGetValue(propertyName, out object value))
                throw new ArgumentException(entity + " has no property " + propertyName);
            return value;
        }

        public ReadOnlyDictionary<string, object> GetProperties(DataReference entity)
        {
            DataObject obj = Find(entity);
            Dictionary<string, object> properties = new Dictionary<string, object> { { "DisplayText", obj.Name } };
            foreach (MemberInfo member in SpecMembers(obj))
                properties[member.Name] = member is FieldInfo field ? field.GetValue(obj) : ((PropertyInfo)member).GetValue(obj);
            return new ReadOnlyDictionary<string, object>(properties);
        }

        public void SetProperties(DataReference entity, Dictionary<string, object> properties)
        {
            DataObject obj = Find(entity);
            foreach (KeyValuePair<string, object> pair in properties)
            {
                MemberInfo member = SpecMembers(obj).FirstOrDefault(m => m.Name == pair.Key);
                if (member is FieldInfo field)
                    field.SetValue(obj, pair.Value);
                else if (member is PropertyInfo property)
                    property.SetValue(obj, pair.Value);
                else
                    throw new ArgumentException(entity + " has no property " + pair.Key);
            }
        }

        private static IEnumerable<MemberInfo> SpecMembers(DataObject obj)
        {
            return obj.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => (m is FieldInfo || m is PropertyInfo) && m.IsDefined(typeof(SpecAttribute), true));
        }
    }
}

namespace Melmedex.Core.DataModel.DataObjects
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DataEntityAttribute : Attribute
    {
        public DataEntityAttribute(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }
        public ExposureLevel Exposure { get; set; }
        public SpecUsage Usage { get; set; }
    }

    /// <summary>A data container: the entities it holds and its re-entrant lock.</summary>
    public class DataObjectContainer
    {
        private readonly object _lock = new object();

        internal DataObjectContainer(Project project, DataContainerReference reference)
        {
            Project = project;
            ContainerReference = reference;
        }

        public DataContainerReference ContainerReference { get; }
        internal Project Project { get; }
        internal List<DataObject> Objects { get; } = new List<DataObject>();

        internal IDisposable Lock()
        {
            Monitor.Enter(_lock);
            return new Release(() => Monitor.Exit(_lock));
        }

        private class Release : IDisposable
        {
            private Action _release;
            public Release(Action release) { _release = release; }
            public void Dispose() { _release?.Invoke(); _release = null; }
        }
    }

    /// <summary>An entity; it registers itself in its container when constructed.</summary>
    public abstract class DataObject
    {
        private readonly DataReference _reference;

        protected DataObject(string name, DataObjectContainer container)
        {
            Name = name;
            Container = container;
            DataEntityAttribute entity = (DataEntityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DataEntityAttribute), true);
            TypeString = entity != null ? entity.TypeName : GetType().Name;
            _reference = new DataReference(TypeString, container.Project.NewIdentifier(name), container.ContainerReference);
            using (container.Lock())
                container.Objects.Add(this);
        }

        public string Name { get; }
        public string TypeString { get; }
        public DataObjectContainer Container { get; }

        public DataReference GetDataReference() { return _reference; }

        public virtual TInterface Bind<TInterface>() where TInterface : class { return this as TInterface; }

        public virtual bool Implements<TInterface>() { return this is TInterface; }
    }
}

namespace Melmedex.Core.Data.Entities.Attributes
{
    /// <summary>Exposes a command as a method of the entity type it decorates.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DataEntityMethodAttribute : Attribute
    {
        public DataEntityMethodAttribute(string methodName, Type commandType)
        {
            MethodName = methodName;
            CommandType = commandType;
        }

        public string MethodName { get; }
        public Type CommandType { get; }
    }
}

namespace Melmedex.Core.DataSpecs
{
    public enum ExposureLevel { ScriptingDeveloper, Application, Graph, WORKBENCH, ADVANCED, Public }

    public enum SpecUsage { NEVER, Internal, INTERNAL }

    public enum SpecAccess { READ_ONLY, READ }

    /// <summary>Marks a field or property of an entity as one of its properties.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SpecAttribute : Attribute
    {
        public ExposureLevel Exposure { get; set; }
        public SpecUsage Usage { get; set; }
        public SpecAccess Access { get; set; }
        public string DeprecatedAlias { get; set; }
    }
}
