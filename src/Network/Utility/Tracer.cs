/*
 * Declares trace severity levels, rising from DEBUG to FATAL, and a callback signature that
 * receives a time, level, text, file and line.
 */
using System;

namespace UnityGMClient.Network.Utility
{
    public enum ETracerLevel
    {
        DEBUG = 0,
        TRACE = 1,
        WARN = 2,
        INFOR = 3,
        ERROR = 4,
        FATAL = 5,

        MAX = 6
    }

    public delegate void TraceUpdateCallback(DateTime a_dataTime, ETracerLevel a_level, string a_context, string a_file, int a_line);
}
