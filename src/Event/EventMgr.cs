/*
 * Login hook chain. A process-wide EventMgr holds one LogonEvent, whose DoLogon runs every
 * pre-login handler and then every on-login handler, stopping at the first that returns false.
 */
using System;

namespace peldavik.windows.dzfp.Contract.Event
{
    public class EventMgr
    {
        public EventMgr()
        {
            loginEvent = new LogonEvent();
        }

        public static EventMgr GEventMgr = null;
        /// <summary>
        /// Creates the instance on the first call and returns it afterwards. Constructing EventMgr
        /// directly gives a separate LogonEvent that GetInstance callers do not see.
        /// </summary>
        public static EventMgr GetInstance()
        {
            if (GEventMgr == null) { GEventMgr = new EventMgr(); }
            return GEventMgr;
        }
        public LogonEvent loginEvent;
    }

    public class LogonEvent
    {
        /// <summary>
        /// 登录前事件，返回true 前面都可以登录，否则不登录返回
        /// </summary>
        /// <returns></returns>
        public delegate bool PreLogon();
        /// <summary>
        /// 登录成功事件，返回true 继续登录流程，否则不登录
        /// </summary>
        /// <returns></returns>
        public delegate bool OnLogon();
        public PreLogon PreLogonEvent;
        public OnLogon OnLogonEvent;


        /// <summary>
        /// Seeding each delegate with a handler that returns true keeps it non-null for
        /// GetInvocationList before anyone subscribes.
        /// </summary>
        public LogonEvent()
        {
            PreLogonEvent += preLogon;
            OnLogonEvent += onLogon;
        }

        private bool preLogon()
        {
            return true;
        }

        private bool onLogon()
        {
            return true;
        }

        /// <summary>
        /// Handlers run in subscription order, and every PreLogon handler must return true before
        /// any OnLogon handler runs. An exception from any handler, or a delegate field set to
        /// null, is logged and gives false.
        /// </summary>
        public bool DoLogon()
        {
            try
            {
                //登录前事件
                foreach (PreLogon c in PreLogonEvent.GetInvocationList())
                {
                    if (!c())
                    {
                        return false;
                    }
                }

                foreach (OnLogon c in OnLogonEvent.GetInvocationList())
                {
                    if (!c())
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                logger.Error("Message: " + e.Message + Environment.NewLine + "StackTrace: " + e.StackTrace + Environment.NewLine + "InnerException: " + e.InnerException);
            }
            return false;
        }

        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
