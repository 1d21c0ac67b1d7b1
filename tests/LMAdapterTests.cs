/*
 * xUnit tests for the in-memory log store and for the user-name handling of LogInfo. Each test
 * builds its own LMAdapter, so SN numbering starts at 1 in each. The Log helper fills entries with
 * a fixed IP, source, operate type and resource type, placed some hours after a fixed noon.
 */
using System;
using System.Collections.Generic;
using Chris.Util;
using Xunit;

namespace QuaroTec.NOP.LM.Tests
{
    public class LMAdapterTests
    {
        private static readonly DateTime Noon = new DateTime(2026, 12, 13, 12, 0, 0);

        /// <summary>
        /// hours is an offset from Noon: 2 gives 14:00, which the query test uses to land inside or
        /// outside a period.
        /// </summary>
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
            // A whitespace-only name, the parameterless constructor and the one-argument
            // constructor all leave UserName null, and a null name is invalid.
            foreach (LogInfo log in new[] { new LogInfo(Noon, LogLevel.Info, "   ", null, null, null, null, null), new LogInfo(), new LogInfo(7) })
            {
                Assert.Null(log.UserName);
                Assert.False(log.IsValid());
            }
        }

        [Fact]
        public void LogAddGivesNextSNAndRefusesBlankUserName()
        {
            LMAdapter adapter = new LMAdapter();
            Assert.Equal(1, adapter.LogAdd(Log("a", LogLevel.Info, 0, "x")).SN);
            // The refused entry takes no SN, so the next accepted one gets 2, not 3.
            Assert.Null(adapter.LogAdd(Log(" ", LogLevel.Info, 0, "x")));
            Assert.Equal(2, adapter.LogAdd(Log("b", LogLevel.Info, 0, "x")).SN);
            Assert.Equal(2, adapter.LogQueryAll().Count);
        }

        [Fact]
        public void LogModifyReplacesEntryWithSameSN()
        {
            LMAdapter adapter = new LMAdapter();
            adapter.LogAdd(Log("a", LogLevel.Info, 0, "old"));
            LogInfo changed = new LogInfo(1, LogLevel.Error, Noon, "a", null, null, null, null, "new");
            Assert.Same(changed, adapter.LogModify(changed));
            // An entry built from an SN alone has no user name, so the modify is refused even
            // though SN 1 exists.
            Assert.Null(adapter.LogModify(new LogInfo(1)));
            Assert.Null(adapter.LogModify(new LogInfo(9, LogLevel.Info, Noon, "a", null, null, null, null, "unknown")));
            Assert.Equal(new[] { changed }, adapter.LogQueryAll());
        }

        [Fact]
        public void LogRemoveBySNRemovesOnlyAKnownSN()
        {
            LMAdapter adapter = new LMAdapter();
            adapter.LogAdd(Log("a", LogLevel.Info, 0, "x"));
            LogInfo kept = adapter.LogAdd(Log("b", LogLevel.Info, 0, "x"));
            Assert.True(adapter.LogRemoveBySN(1));
            // The second removal finds nothing, so the zero count from RemoveAll is reported as
            // false.
            Assert.False(adapter.LogRemoveBySN(1));
            Assert.Equal(new[] { kept }, adapter.LogQueryAll());
        }

        [Fact]
        public void LogQueryAllKeepsOrderAndReturnsACopy()
        {
            LMAdapter adapter = new LMAdapter();
            LogInfo first = adapter.LogAdd(Log("a", LogLevel.Info, 0, "x"));
            LogInfo second = adapter.LogAdd(Log("b", LogLevel.Info, 0, "x"));
            ICollection<LogInfo> all = adapter.LogQueryAll();
            Assert.Equal(new[] { first, second }, all);
            // Clearing the returned copy must not change the store's count.
            all.Clear();
            Assert.Equal(2, adapter.LogQueryAll().Count);
        }

        [Fact]
        public void LogQueryMatchesEveryGivenCriterion()
        {
            LMAdapter adapter = new LMAdapter();
            LogInfo early = adapter.LogAdd(Log("alice", LogLevel.Info, 0, "disk full"));
            LogInfo late = adapter.LogAdd(Log("bob", LogLevel.Error, 2, null));
            LogInfo other = adapter.LogAdd(Log("carol", LogLevel.Error, 3, "disk"));
            Assert.Equal(3, adapter.LogQuery(null, null, null, null, null, null, null, null, null).Count);
            // SN 2 selects the second entry added, late.
            Assert.Equal(new[] { late }, adapter.LogQuery(2, null, null, null, null, null, null, null, null));
            // The period from 12:00 to 14:00 includes both ends, so late at 14:00 is kept and
            // other at 15:00 is not.
            Assert.Equal(new[] { early, late }, adapter.LogQuery(null, null, new TimePeriod(Noon, Noon.AddHours(2)), null, null, null, null, null, null));
            // These are substring matches: "ob" is in bob and "10.0" is in the shared IP, while
            // carol is Error but lacks "ob".
            Assert.Equal(new[] { late }, adapter.LogQuery(null, LogLevel.Error, null, "ob", "10.0", null, null, null, null));
            Assert.Equal(new[] { early }, adapter.LogQuery(null, LogLevel.Info, null, null, null, "web", "log", "us", "full"));
            // early fails the level check and late's null description cannot contain "d", which
            // leaves only other.
            Assert.Equal(new[] { other }, adapter.LogQuery(null, LogLevel.Error, null, null, null, null, null, null, "d"));
        }
    }
}
