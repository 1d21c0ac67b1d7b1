/*
 * A mutable log record holding a serial number, level, time, user name, IP, source, operation
 * type, resource type and description. The full constructor chains to the field constructor and
 * then sets the serial number. User names pass through a setter that turns blank input into null,
 * and IsValid relies on that to accept only records that have a non-blank user name.
 */
using System;

namespace QuaroTec.NOP.LM
{
    /// <summary>
    /// 日志
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// Stays 0 unless set through an int constructor or the SN setter; the time-based
        /// constructor leaves it at 0.
        /// </summary>
        private int sn;
        private LogLevel level;
        private DateTime time;
        private string userName;
        private string ip;
        private string source;
        private string operateType;
        private string resourceType;
        private string description;

        /// <summary>
        /// Leaves every field at its default: SN 0, Level Debug, Time DateTime.MinValue and all
        /// strings null, so IsValid returns false.
        /// </summary>
        public LogInfo()
        {
        }

        /// <summary>
        /// 根据 sn 初始化一个 LogInfo 的新实例
        /// </summary>
        public LogInfo(int sn)
        {
            SN = sn;
        }

        /// <summary>
        /// 根据 指定的相关值 初始化一个 LogInfo 的新实例
        /// </summary>
        public LogInfo(DateTime time, LogLevel level, string userName, string ip, string source, string operateType, string resourceType, string description)
        {
            // Assigning through the properties sends userName through the trimming setter; note
            // this overload takes time before level, the reverse of the full overload.
            Level = level;
            Time = time;
            UserName = userName;
            IP = ip;
            Source = source;
            OperateType = operateType;
            ResourceType = resourceType;
            Description = description;
        }

        /// <summary>
        /// 根据 相关值 初始化一个 LogInfo 的新实例
        /// </summary>
        public LogInfo(int sn, LogLevel level, DateTime time, string userName, string ip, string source, string operateType, string resourceType, string description)
            : this(time, level, userName, ip, source, operateType, resourceType, description)
        {
            // Runs after the chained constructor has set every other field, so this overload adds
            // only the serial number.
            SN = sn;
        }

        /// <summary>
        /// SN
        /// </summary>
        public int SN
        {
            get
            {
                return sn;
            }
            set
            {
                sn = value;
            }
        }

        /// <summary>
        /// level
        /// </summary>
        public LogLevel Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }

        /// <summary>
        /// Time
        /// </summary>
        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                // Trims the input and stores null when nothing is left, e.g. " admin " becomes
                // "admin" while "   " and "" both become null.
                userName = value == null ? null : value.Trim().Length > 0 ? value.Trim() : null;
            }
        }

        /// <summary>
        /// IP
        /// </summary>
        public string IP
        {
            get
            {
                return ip;
            }
            set
            {
                // Unlike UserName, this and the remaining string setters store the value as given,
                // without trimming or blank-to-null conversion.
                ip = value;
            }
        }

        /// <summary>
        ///  source
        /// </summary>
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        /// <summary>
        ///  OperateType
        /// </summary>
        public string OperateType
        {
            get
            {
                return operateType;
            }
            set
            {
                operateType = value;
            }
        }

        /// <summary>
        /// ResourceType
        /// </summary>
        public string ResourceType
        {
            get
            {
                return resourceType;
            }
            set
            {
                resourceType = value;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// 验证有效性
        /// </summary>
        public bool IsValid()
        {
            // Checks only the user name; since the setter maps blank names to null, a
            // whitespace-only name fails here, while the other fields are never checked.
            return userName != null;
        }
    }
}
