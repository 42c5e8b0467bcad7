/*
 * Holds the message and the duration in minutes shared by ban requests.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BLBaseBanArgs
    {
        public string Message { get; set; }

        public int Minutes { get; set; }
    }
}
