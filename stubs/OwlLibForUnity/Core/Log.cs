// Stand-in for the maker's OwlLibForUnity.Log: a logger that hands each line to its writers.
// Written from what the packet library and the game call, not the maker's code.
using System;
using System.Collections.Generic;

namespace OwlLibForUnity.Log
{
    /// <summary>The game casts its own levels 1-5 to these; the packet library uses the other names.</summary>
    public enum LogTypes
    {
        DEBUG = 1,
        IMPORTANT = 2,
        WARNING = 3,
        ERROR = 4,
        EXCEPTION = 5,

        Normal = DEBUG,
        Warnning = WARNING,
        Error = ERROR,
        Exception = EXCEPTION,
    }

    public interface ILogWriter
    {
        void Write(LogTypes logType, ushort logId, string message);
        LogTypes LoggingLevel { get; set; }
        LogTypes EnableLoggingLevel { get; }
    }

    public class Logger
    {
        public static readonly Logger Instance = new Logger();

        private readonly List<ILogWriter> writers = new List<ILogWriter>();

        public void AddWriter(ILogWriter writer)
        {
            lock (this.writers)
            {
                this.writers.Add(writer);
            }
        }

        public void Write(LogTypes logType, ushort logId, string message)
        {
            ILogWriter[] current;
            lock (this.writers)
            {
                current = this.writers.ToArray();
            }
            foreach (ILogWriter writer in current)
            {
                writer.Write(logType, logId, message);
            }
        }

        public void Write(LogTypes logType, ushort logId, string format, object arg0)
        {
            Write(logType, logId, string.Format(format, arg0));
        }

        public void Write(LogTypes logType, ushort logId, string format, params object[] args)
        {
            Write(logType, logId, string.Format(format, args));
        }
    }
}
