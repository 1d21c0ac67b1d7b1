using System;
using System.Collections.Generic;
using Chris.Util;
using Xunit;

namespace QuaroTec.NOP.LM.Tests
{
    public class LMAdapterTests
    {
        private static readonly DateTime Noon = new DateTime(2026, 12, 13, 12, 0, 0);

        private static LogInfo Log(string userName, LogLevel level, int hours, string description)
        {
            return new LogInfo(Noon.AddHours(hours), level, userName, "10.0.0.1", "web", "login", "user", description);
        }

        [Fact]
        public void UserNameIsTrimmedAndBlankNameIsInvalid()
        {
            LogInfo padded = new LogInfo(Noon, LogLevel.Info, "  bob ", null, null, null, null, null);
            Assert.Equal("bob", padded.UserName);
            Assert.True(padded.IsValid());
            foreach (LogInfo log in new[] { new LogInfo(Noon, LogLevel.Info, "   ", null, null, null, null, null), new LogInfo(), new LogInfo(7) })
            {
                Assert.Null(log.UserName);
                Assert.False(log.IsValid());
            }
        }
    }
}
