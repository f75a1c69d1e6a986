using System;
using System.Diagnostics;

namespace UnityGMClient.Network.Utility
{
    /// <summary>
    /// Log of the library, used as CSingleton&lt;CTrace&gt;. Each entry goes to traceUpdateCallback,
    /// which the game sets, with its level, text and the file and line of the caller.
    /// </summary>
    public class CTrace
    {
        public TraceUpdateCallback traceUpdateCallback;

        public void debug(string format, params object[] args)
        {
            Write(ETracerLevel.DEBUG, format, args);
        }

        public void warn(string format, params object[] args)
        {
            Write(ETracerLevel.WARN, format, args);
        }

        public void error(string format, params object[] args)
        {
            Write(ETracerLevel.ERROR, format, args);
        }

        void Write(ETracerLevel level, string format, object[] args)
        {
            TraceUpdateCallback callback = traceUpdateCallback;
            if (callback == null)
                return;

            string context = args == null || args.Length == 0 ? format : string.Format(format, args);
            // Frame 0 is Write, 1 is debug/warn/error, 2 is their caller.
            StackFrame frame = new StackFrame(2, true);
            callback(DateTime.Now, level, context, frame.GetFileName() ?? "", frame.GetFileLineNumber());
        }
    }
}
