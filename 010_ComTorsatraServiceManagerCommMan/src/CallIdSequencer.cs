/*
 * Hands out call ids from a locked process-wide counter: the first id is (0, 1), the next (0, 2),
 * and so on.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public static class CallIdSequencer
    {
        private static readonly object lockObject = new object();
        private static long lastSequence;

        public static BLBaseGUID GetNext()
        {
            lock (lockObject)
            {
                lastSequence++;
                return new BLBaseGUID(0, lastSequence);
            }
        }
    }
}
