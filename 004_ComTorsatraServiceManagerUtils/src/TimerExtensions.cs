/*
 * Restarts a System.Timers.Timer by stopping and then starting it, which begins its interval
 * countdown again.
 */
using System.Timers;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class TimerExtensions
    {
        public static void Restart(this Timer timer)
        {
            timer.Stop();
            timer.Start();
        }
    }
}
