/*
 * Runs a supplied callback repeatedly on a System.Threading.Timer thread. Period is read only when
 * Start creates the timer, serving as both the first delay and the interval in milliseconds, so it
 * must be set beforehand.
 */
using System.Threading;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    internal class HttpSearchUpdateProcess
    {
        private long period;
        private Timer timer;
        private readonly TimerCallback checkUpdateCallback;

        public HttpSearchUpdateProcess(TimerCallback checkUpdateCallback)
        {
            this.checkUpdateCallback = checkUpdateCallback;
        }

        public long Period
        {
            get
            {
                return period;
            }

            set
            {
                period = value;
            }
        }

        public void Start()
        {
            // A second Start while a timer exists does nothing. With Period 0 the callback runs
            // once at once rather than repeatedly.
            if (timer == null)
            {
                //Checking for updates
                timer = new Timer(checkUpdateCallback, null, period, period);
            }
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Dispose();
            }
        }
    }
}
