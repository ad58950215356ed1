// Stand-in for the host workbench framework: events, add-in loading, messages and the small
// utilities the add-in uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melmedex.Core.Events
{
    public class StandardDataEvent
    {
        public StandardDataEvent(string eventName, string source)
        {
            EventName = eventName;
            Source = source;
        }

        public string EventName { get; }
        public string Source { get; }
        public Dictionary<string, object> Data { get; } = new Dictionary<string, object>();

        public void AddData(string name, object value)
        {
            Data[name] = value;
        }
    }

    /// <summary>Hands each published event to every subscriber before PublishAndWait returns.</summary>
    public class EventManager
    {
        private readonly List<Action<StandardDataEvent>> _subscribers = new List<Action<StandardDataEvent>>();

        public void Subscribe(Action<StandardDataEvent> subscriber)
        {
            _subscribers.Add(subscriber);
        }

        public void PublishAndWait(StandardDataEvent evt)
        {
            foreach (Action<StandardDataEvent> subscriber in _subscribers.ToList())
                subscriber(evt);
        }
    }
}

namespace Melmedex.Core.Addins
{
    /// <summary>What the host hands an add-in when it loads it.</summary>
    public class AddinLoadContext
    {
        public FileTypeRepository FileTypeRepository { get; } = new FileTypeRepository();
    }

    public class FileTypeRepository
    {
        private readonly Dictionary<string, string[]> _fileTypes = new Dictionary<string, string[]>();

        public IReadOnlyDictionary<string, string[]> FileTypes { get { return _fileTypes; } }

        /// <summary>Registers a file type by name; a name registered twice throws ArgumentException.</summary>
        public void RegisterFileTypeTemplate(string name, string icon, string description, string category, string editor, string[] extensions)
        {
            if (_fileTypes.ContainsKey(name))
                throw new ArgumentException("File type " + name + " is already registered", nameof(name));
            _fileTypes.Add(name, extensions);
        }
    }
}

namespace Melmedex.Core.Locale
{
    public static class Message
    {
        /// <summary>The host would translate the text; the stand-in keeps it as written.</summary>
        public static string Format(string text)
        {
            return text;
        }
    }
}

namespace Melmedex.Utilities
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            return !items.Any();
        }

        public static T First<T>(this IEnumerable<T> items)
        {
            return Enumerable.First(items);
        }
    }
}

namespace Melmedex.Utilities.Collections
{
    public class Set<T> : HashSet<T>
    {
    }

    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
        }
    }
}
