/*
 * Application-wide clock. After Start, a WPF DispatcherTimer fires every 250 ms, and each tick
 * reads the local time from TimeZoneManager, raises TickChanged with it and then checks for a day
 * change. lastDayChangeDate is the only state kept between ticks, and it makes DayChanged fire
 * once per date.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Time
{
    using System;
    using Com.Torsatra.ServiceManager.Helpers;

    #region Usings

    using global::System.Windows.Threading;

    #endregion

    /// <summary>
    /// The Singleton Clock.<br />
    /// Raises a TickChanged event every 250 milliseconds. Subscribe to
    /// this event in the ViewModel to capture the current time.
    /// </summary>
    public class SystemClock
    {
        #region Fields

        private static readonly object mutex = new object();
        private static SystemClock instance;
        private DispatcherTimer clockTimer;
        private DateTime lastDayChangeDate;

        #endregion

        #region Constructors and Destructors

        private SystemClock()
        {
        }

        #endregion

        #region Public Events

        /// <summary>Dispatched every time the clock ticks (250 milliseconds).</summary>
        public event Action<DateTime> TickChanged;

        public event Action DayChanged;

        #endregion

        #region Public Properties

        /// <summary>Gets the singleton instance.</summary>
        /// <value>The instance.</value>
        public static SystemClock Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once the instance
                // exists, and the test inside the lock stops two threads that both saw null from
                // each creating a clock.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new SystemClock();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>Starts this instance.</summary>
        public void Start()
        {
            // A DispatcherTimer raises Tick on the dispatcher of the thread that calls Start, so
            // subscribers run on that thread.
            clockTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
            clockTimer.Tick += clockTimer_Tick;
            clockTimer.Start();
        }

        #endregion

        #region Private Methods

        private void clockTimer_Tick(object sender, EventArgs e)
        {
            Tick();
        }

        private void Tick()
        {
            var localNow = TimeZoneManager.Instance.GetLocalNow();
            TickChanged?.Invoke(localNow);

            var timeOfDay = localNow.TimeOfDay;
            // Only a tick within the first second after midnight qualifies. At 250 ms about four
            // ticks land in 00:00:00, and the date comparison lets only the first of them raise
            // DayChanged. lastDayChangeDate starts as the default DateTime, so the first midnight
            // seen always counts.
            if (timeOfDay.Hours == 0 && timeOfDay.Minutes == 0 && timeOfDay.Seconds == 0 && localNow.Date != lastDayChangeDate)
            {
                lastDayChangeDate = localNow.Date;
                DayChanged?.Invoke();
            }
        }

        #endregion
    }
}
