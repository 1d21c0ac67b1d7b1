namespace QuaroTec.NOP.LM
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Debug 的日志
        /// </summary>
        Debug = 0,
        /// <summary>
        /// Info 的日志
        /// </summary>
        Info = 1,
        /// <summary>
        /// Warn 的日志
        /// </summary>
        Warn = 2,
        /// <summary>
        /// Error 的日志
        /// </summary>
        Error = 3,
        /// <summary>
        /// Fatal 的日志
        /// </summary>
        Fatal = 4
    }
}
