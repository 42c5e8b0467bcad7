/*
 * Wraps one target odds entry: the odds can be edited, the specific target name is fixed, and
 * CreateTransport copies both back.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLTargetOdds : ITransportable<TTargetOdds>
  {
    private double odds;
    private readonly string specificTargetName;

    public BLTargetOdds(TTargetOdds transport)
    {
      this.odds = transport.odds;
      this.specificTargetName = transport.specificTargetName;
    }

    public double Odds
    {
      get => this.odds;
      set => this.odds = value;
    }

    public string SpecificTargetName => this.specificTargetName;

    /// <summary>
    /// A fresh transport is built on each call from the current odds, so any edit made through Odds
    /// is included.
    /// </summary>
    public TTargetOdds CreateTransport() => new TTargetOdds()
    {
      odds = this.odds,
      specificTargetName = this.specificTargetName
    };
  }
}
