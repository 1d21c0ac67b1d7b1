using System.Collections.Generic;
using Chris.Util;

namespace QuaroTec.NOP.LM
{
    /// <summary>
    /// LogQuery takes nullable sn and level, so a null argument can be passed where a criterion is
    /// not given. LogRemoveBySN reports its outcome as a bool instead of returning the entry.
    /// </summary>
    public interface ILMAdapter
    {
        /// <summary>
        /// 查询全部日志信息
        /// </summary>
        ICollection<LogInfo> LogQueryAll();

        /// <summary>
        /// 根据日志的对象查询日志
        /// </summary>
        ICollection<LogInfo> LogQuery(int? sn, LogLevel? level, TimePeriod timePeriod, string userName, string ip, string source, string operateType, string resourceType, string description);

        /// <summary>
        /// 新增一个日志
        /// </summary>
        LogInfo LogAdd(LogInfo logInfo);

        /// <summary>
        /// 修改日志内容
        /// </summary>
        LogInfo LogModify(LogInfo logInfo);

        /// <summary>
        /// 删除一个日志
        /// </summary>
        bool LogRemoveBySN(int sn);
    }
}
