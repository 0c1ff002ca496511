/*
 * Unity console writer for the OwlLibForUnity logger. Write prefixes each message with its level
 * in brackets, styles it with bold or color by level, and sends errors and exceptions through
 * Debug.LogError.
 */
using UnityEngine;
using OwlLibForUnity.Log;

public class UnityDebugLoggerWrapper : ILogWriter
{
    /// <summary>
    /// Starts at DEBUG; Write never reads it, and it is only exposed through LoggingLevel and
    /// EnableLoggingLevel.
    /// </summary>
    LogTypes loggingLevel;

    public UnityDebugLoggerWrapper()
    {
        this.loggingLevel = LogTypes.DEBUG;
    }

    public void Write(LogTypes logType, ushort logId, string message)
    {
        switch(logType)
        {
            case LogTypes.DEBUG:
                Debug.Log(string.Format("[{0}] {1}", logType, message));
                break;
            case OwlLibForUnity.Log.LogTypes.IMPORTANT:
                Debug.Log(string.Format("<b>[{0}] {1}</b>", logType, message));
                break;
            case OwlLibForUnity.Log.LogTypes.ERROR:
                Debug.LogError(string.Format("<color=brown>[{0}]</color> {1}", logType, message));
                break;
            case OwlLibForUnity.Log.LogTypes.EXCEPTION:
                Debug.LogError(string.Format("<color=red>[{0}]</color> {1}", logType, message));
                break;
            // Uses Debug.Log rather than Debug.LogWarning, so warnings appear as ordinary entries
            // tinted yellow by rich text.
            case LogTypes.WARNING:
                Debug.Log(string.Format("<color=yellow>[{0}]</color> {1}", logType, message));
                break;
            // Any level without its own case is printed plain, like DEBUG.
            default:
                Debug.Log(string.Format("[{0}] {1}", logType, message));
                break;
        }
    }

    public LogTypes LoggingLevel
    {
        get
        {
            return this.loggingLevel;
        }
        set
        {
            this.loggingLevel = value;
        }
    }
    public LogTypes EnableLoggingLevel
    {
        get { return loggingLevel; }
    }
}
