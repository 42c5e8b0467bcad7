/*
 * Keeps one lazily created tracer bound to the main log, built under a double-checked lock so
 * concurrent first calls produce a single instance. Creation records the current UTC ticks as both
 * the start and the last mark, then calls Trace. Disable sets a static flag shared by all callers.
 */
using System;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class PerformanceTracer
    {
        private static object mutex = new object();
        private static PerformanceTracer instance;

        private const string TIME_FORMAT = "HH:mm ss.fff";

        private long initTicks;
        private long lastTicks;
        private static bool disabled = true;
        private readonly ILog log;

        public static PerformanceTracer Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        // The second check inside the lock stops a thread that waited on the lock
                        // from creating another instance.
                        if (instance == null)
                        {
                            instance = new PerformanceTracer();
                        }
                    }
                }
                return instance;
            }
        }

        public static void Disable(bool value)
        {
            disabled = value;
        }

        private PerformanceTracer()
        {
            log = Logger.Instance.GetLog(AppConstants.LogName_Main);
            Init();
        }

        private void Init()
        {
            initTicks = DateTime.UtcNow.Ticks;
            lastTicks = initTicks;
            Trace(GetType().Name, "Init", "!!! done !!!");
        }

        public void Trace(string className, string methodName, string action)
        {
        }
    }
}
