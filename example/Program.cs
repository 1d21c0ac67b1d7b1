/*
 * Runs the in-memory log store through add, modify, query and remove, printing each result to the
 * console.
 */
using System;
using Chris.Util;
using QuaroTec.NOP.LM;

namespace Example
{
    /// <summary>
    /// 示例
    /// </summary>
    public class Program
    {
        /// <summary>
        /// 入口
        /// </summary>
        public static void Main()
        {
            ILMAdapter adapter = new LMAdapter();
            DateTime now = new DateTime(2026, 12, 13, 12, 0, 0);
            Print("add", adapter.LogAdd(new LogInfo(now, LogLevel.Info, " admin ", "127.0.0.1", "web", "login", "user", "admin logged in")));
            Print("add", adapter.LogAdd(new LogInfo(now.AddHours(1), LogLevel.Error, "bob", "127.0.0.1", "web", "delete", "file", "delete failed")));
            // The blank user name fails validation, so LogAdd returns null, no SN is used and
            // Print writes "null".
            Print("add blank user", adapter.LogAdd(new LogInfo(now, LogLevel.Warn, "   ", null, null, null, null, null)));
            // SN 2 exists because the refused add above did not advance the counter; the
            // replacement keeps the one-hour-later time.
            Print("modify", adapter.LogModify(new LogInfo(2, LogLevel.Error, now.AddHours(1), "bob", "127.0.0.1", "web", "delete", "file", "delete failed again")));
            // Only entry 2 is Error and has its time (now plus one hour) inside the inclusive
            // two-hour window.
            foreach (LogInfo log in adapter.LogQuery(null, LogLevel.Error, new TimePeriod(now, now.AddHours(2)), null, null, null, null, null, null))
            {
                Print("query Error", log);
            }
            Console.WriteLine("remove 1: " + adapter.LogRemoveBySN(1));
            Console.WriteLine("all: " + adapter.LogQueryAll().Count);
        }

        private static void Print(string call, LogInfo log)
        {
            Console.WriteLine(call + ": " + (log == null ? "null" : log.SN + " " + log.Level + " " + log.Time + " " + log.UserName + " " + log.Description));
        }
    }
}
