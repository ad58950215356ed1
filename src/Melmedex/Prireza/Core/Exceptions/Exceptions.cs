using System;

namespace Melmedex.Prireza.Core.Exceptions
{
    /// <summary>
    /// An entity lacks a property that was asked for.
    /// </summary>
    public class PropertyMissingException : Exception
    {
        public PropertyMissingException(string propertyName)
            : base("Property " + propertyName + " is missing")
        {
        }
    }

    /// <summary>
    /// A failure whose message is meant to be shown to the user as it is.
    /// </summary>
    public class UserReadableFailureException : Exception
    {
        public UserReadableFailureException(string message)
            : base(message)
        {
        }
    }
}
