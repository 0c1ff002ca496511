/*
 * Static facade that forwards every write to the OwlLibForUnity logger singleton with log id 0.
 */
using OwlLibForUnity.Log;

public static class OwlLogger
{
    /// <summary>
    /// Each value is cast by number to OwlLibForUnity.Log.LogTypes, so renumbering changes which
    /// library level receives the message.
    /// </summary>
    public enum LogTypes
    {
        INFO        = 1,
        IMPORTANT   = 2,
        WARNING     = 3,
        ERROR       = 4,
        EXCEPTION   = 5
    }

    public static void Write(LogTypes logType, string message)
    {
        OwlLibForUnity.Log.Logger.Instance.Write((OwlLibForUnity.Log.LogTypes)logType, 0, message);
    }    
    
    public static void Write(LogTypes logType, string format, object arg0)
    {
        OwlLibForUnity.Log.Logger.Instance.Write((OwlLibForUnity.Log.LogTypes)logType, 0, format, arg0);
    }

    public static void Write(LogTypes logType, string format, params object[] args)
    {
        OwlLibForUnity.Log.Logger.Instance.Write((OwlLibForUnity.Log.LogTypes)logType, 0, format, args);
    }
}
