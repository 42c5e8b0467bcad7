/*
 * Wraps the failed, in-progress and passed captcha results of the transport object as get-only
 * BLBaseGUID properties. Each is set once in the constructor with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLCaptchaResults
  {
    public BLCaptchaResults(TCaptchaResults transport)
    {
      Failed = new BLBaseGUID(0, transport.FAILED);
      InProgress = new BLBaseGUID(0, transport.IN_PROGRESS);
      Passed = new BLBaseGUID(0, transport.PASSED);
    }

    public BLBaseGUID Failed { get; }
    public BLBaseGUID InProgress { get; }
    public BLBaseGUID Passed { get; }
  }
}
