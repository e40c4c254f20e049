/*
 * These tests exercise LogonEvent.DoLogon. Pre-logon handlers run first and then on-logon
 * handlers, each in subscription order. The first handler that returns false stops the rest and
 * makes DoLogon return false. A handler that throws also yields false, and the exception is logged
 * at Error level through NLog.
 */
using System;
using System.Collections.Generic;
using NLog;
using NLog.Config;
using NLog.Targets;
using peldavik.windows.dzfp.Contract.Event;
using Xunit;

namespace Contract.Tests
{
    public class LogonTests
    {
        private readonly List<string> ran = new List<string>();
        private readonly LogonEvent chain;

        public LogonTests()
        {
            // xUnit builds a new test-class instance for every test. Clearing the static GEventMgr
            // here makes GetInstance create a fresh manager, so handlers from one test never reach
            // another.
            EventMgr.GEventMgr = null;
            chain = EventMgr.GetInstance().loginEvent;
        }

        /// <summary>
        /// Each handler records its name in ran before returning the given result, so the
        /// assertions can see which handlers ran and in what order.
        /// </summary>
        private LogonEvent.PreLogon Pre(string name, bool result) => () => { ran.Add(name); return result; };
        private LogonEvent.OnLogon On(string name, bool result) => () => { ran.Add(name); return result; };

        [Fact]
        public void AllHandlersTrueLogsOnInOrder()
        {
            chain.PreLogonEvent += Pre("pre1", true);
            chain.PreLogonEvent += Pre("pre2", true);
            chain.OnLogonEvent += On("on1", true);
            // GetInstance keeps handing back the same manager and chain until GEventMgr is
            // cleared.
            Assert.Same(chain, EventMgr.GetInstance().loginEvent);
            Assert.True(chain.DoLogon());
            Assert.Equal(new[] { "pre1", "pre2", "on1" }, ran);
        }

        [Fact]
        public void FirstFalseStopsTheChain()
        {
            chain.PreLogonEvent += Pre("pre1", false);
            chain.PreLogonEvent += Pre("pre2", true);
            chain.OnLogonEvent += On("on1", true);
            Assert.False(chain.DoLogon());
            Assert.Equal(new[] { "pre1" }, ran);

            ran.Clear();
            // A LogonEvent created directly, outside EventMgr, shows that on-logon handlers also
            // stop at the first false.
            var next = new LogonEvent();
            next.OnLogonEvent += On("on1", false);
            next.OnLogonEvent += On("on2", true);
            Assert.False(next.DoLogon());
            Assert.Equal(new[] { "on1" }, ran);
        }

        [Fact]
        public void ThrowingHandlerGivesFalseAndLogsTheError()
        {
            // MemoryTarget keeps each log line as "level|message", and the new configuration
            // replaces the global NLog setup for all levels.
            var target = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;

            chain.OnLogonEvent += () => throw new InvalidOperationException("device offline");
            Assert.False(chain.DoLogon());
            // The error line is expected to begin with "Message: " followed by the exception text.
            Assert.Contains(target.Logs, line => line.StartsWith("Error|Message: device offline"));
        }
    }
}
