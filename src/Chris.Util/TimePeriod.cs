using System;

namespace Chris.Util
{
    /// <summary>
    /// 时间段
    /// </summary>
    public class TimePeriod
    {
        private DateTime startTime;
        private DateTime endTime;

        /// <summary>
        /// 根据 开始时间和结束时间 初始化一个 TimePeriod 的新实例
        /// </summary>
        public TimePeriod(DateTime startTime, DateTime endTime)
        {
            this.startTime = startTime;
            this.endTime = endTime;
        }

        /// <summary>
        /// 判断时间是否在时间段内(含两端)
        /// </summary>
        public bool Contains(DateTime time)
        {
            return startTime <= time && time <= endTime;
        }
    }
}
