/*
 * Holds the opened and closed cashout statuses, which are set through Init with two ints rather
 * than through a constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLCashoutStatus
  {
    private BLBaseGUID _opened;
    private BLBaseGUID _closed;

    /// <summary>
    /// Must be called before Opened or Closed are read, because until then both return their
    /// field's default value. A second call replaces both values.
    /// </summary>
    public void Init(int opened, int closed)
    {
      _opened = new BLBaseGUID(0, opened);
      _closed = new BLBaseGUID(0, closed);
    }

    public BLBaseGUID Opened
    {
      get { return _opened; }
    }

    public BLBaseGUID Closed
    {
      get { return _closed; }
    }
  }
}
