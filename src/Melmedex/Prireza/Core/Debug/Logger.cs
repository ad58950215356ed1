/*
 * Writes log lines to standard error as the level name, a colon and the message. The exception
 * overload always labels its line ERROR, and after the source and message appends the exception's
 * full ToString text, stack trace included.
 */
using System;

namespace Melmedex.Prireza.Core.Debug
{
    public enum MessageSeverityLevel
    {
        ENGINEERING
    }

    public enum LogLevelEnum
    {
        ERROR
    }

    /// <summary>
    /// Writes the add-in's log lines, each with its level, to standard error.
    /// </summary>
    public static class Logger
    {
        public static void Log(MessageSeverityLevel level, string message)
        {
            Console.Error.WriteLine(level + ": " + message);
        }

        public static void Log(LogLevelEnum level, string message)
        {
            Console.Error.WriteLine(level + ": " + message);
        }

        public static void Log(string source, Exception e, string message)
        {
            Console.Error.WriteLine(LogLevelEnum.ERROR + ": " + source + " " + message + ": " + e);
        }
    }
}
