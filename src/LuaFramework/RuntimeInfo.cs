using System;
using System.Diagnostics;

namespace LuaFramework
{
    public static class RuntimeInfo
    {
        /// <summary>
        /// Managed heap in use and the process's resident memory, in MB, e.g. "12.3/85.0MB".
        /// </summary>
        public static string GetMemoryStr()
        {
            double managed = GC.GetTotalMemory(false) / 1048576.0;
            double resident = Process.GetCurrentProcess().WorkingSet64 / 1048576.0;
            return string.Format("{0:F1}/{1:F1}MB", managed, resident);
        }
    }
}
