/*
 * Holds codes for failed, in-progress and passed captcha outcomes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaResults: TBaseTransportObject
    {
        public int FAILED;
        public int IN_PROGRESS;
        public int PASSED;
    }
}
