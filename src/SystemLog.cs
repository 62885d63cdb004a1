using System;

namespace ADLib
{
    /// <summary>
    /// Debug and error trace: a time-stamped line each on the console.
    /// </summary>
    static class SystemLog
    {
        public static void DBGOUT(string sMsg)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [DBG] " + sMsg);
        }

        public static void ERROUT(string sMsg)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [ERR] " + sMsg);
        }
    }
}
