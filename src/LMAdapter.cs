/*
 * Keeps log entries in a list in insertion order and numbers each accepted entry from a counter
 * that only grows, so a removed SN is never handed out again. Add and modify refuse entries that
 * fail LogInfo.IsValid, and query keeps an entry only when every non-null criterion holds.
 */
using System.Collections.Generic;
using Chris.Util;

namespace QuaroTec.NOP.LM
{
    /// <summary>
    /// 日志管理(内存保存)
    /// </summary>
    public class LMAdapter : ILMAdapter
    {
        private List<LogInfo> logs = new List<LogInfo>();
        /// <summary>
        /// Last SN handed out; it starts at 0, so the first accepted entry gets 1.
        /// </summary>
        private int lastSN;

        /// <summary>
        /// 查询全部日志信息
        /// </summary>
        public ICollection<LogInfo> LogQueryAll()
        {
            // A new list is returned, so clearing the result leaves the store intact, though the
            // entries are the same objects.
            return new List<LogInfo>(logs);
        }

        /// <summary>
        /// 根据日志的对象查询日志
        /// </summary>
        public ICollection<LogInfo> LogQuery(int? sn, LogLevel? level, TimePeriod timePeriod, string userName, string ip, string source, string operateType, string resourceType, string description)
        {
            List<LogInfo> result = new List<LogInfo>();
            foreach (LogInfo log in logs)
            {
                if ((sn == null || log.SN == sn)
                    && (level == null || log.Level == level)
                    && (timePeriod == null || timePeriod.Contains(log.Time))
                    && Matches(log.UserName, userName)
                    && Matches(log.IP, ip)
                    && Matches(log.Source, source)
                    && Matches(log.OperateType, operateType)
                    && Matches(log.ResourceType, resourceType)
                    && Matches(log.Description, description))
                {
                    result.Add(log);
                }
            }
            return result;
        }

        /// <summary>
        /// 新增一个日志
        /// </summary>
        public LogInfo LogAdd(LogInfo logInfo)
        {
            if (!logInfo.IsValid())
            {
                return null;
            }
            // The caller's own object receives the SN and is stored, so later changes to it show
            // in the store.
            logInfo.SN = ++lastSN;
            logs.Add(logInfo);
            return logInfo;
        }

        /// <summary>
        /// 修改日志内容
        /// </summary>
        public LogInfo LogModify(LogInfo logInfo)
        {
            // The lookup runs before validation; an invalid entry or an unknown SN returns null
            // and leaves the list unchanged.
            int index = logs.FindIndex(log => log.SN == logInfo.SN);
            if (!logInfo.IsValid() || index < 0)
            {
                return null;
            }
            logs[index] = logInfo;
            return logInfo;
        }

        /// <summary>
        /// 删除一个日志
        /// </summary>
        public bool LogRemoveBySN(int sn)
        {
            return logs.RemoveAll(log => log.SN == sn) > 0;
        }

        private static bool Matches(string value, string text)
        {
            // A null filter matches anything; otherwise the field must contain the text as a
            // case-sensitive substring, so a null field never matches.
            return text == null || (value != null && value.Contains(text));
        }
    }
}
