/*
 * Holds a game's list of jackpot settings and the overall jackpots percent, converted from and
 * back to a TJackpots transport. CreateTransport sends only the jackpots whose Changed flag is
 * set, while the percent is always sent.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLJackpots : ITransportable<TJackpots>
  {
    private double jackpotsPercent;
    /// <summary>
    /// Filled by the transport constructor and by AddJackpot; callers get it only through a
    /// read-only wrapper.
    /// </summary>
    private readonly List<BLJackpotSettings> jackpots = new List<BLJackpotSettings>();

    public BLJackpots() => this.jackpotsPercent = 0.0;

    public BLJackpots(TJackpots transport, IServer server)
    {
      // A null jackpot array from the server leaves the list empty.
      if (transport.jackpots != null)
      {
        foreach (TJackpot jackpot in transport.jackpots)
          this.jackpots.Add(new BLJackpotSettings(jackpot, server));
      }
      this.jackpotsPercent = transport.jackpotsPercent;
    }

    public ICollection<BLJackpotSettings> Jackpots => this.jackpots.AsReadOnly();

    public void AddJackpot(BLJackpotSettings jackpot) => this.jackpots.Add(jackpot);

    public double JackpotsPercent
    {
      get => this.jackpotsPercent;
      set => this.jackpotsPercent = value;
    }

    private static bool FindChangedJackpots(BLJackpotSettings jackpotSettings) => jackpotSettings.Changed;

    public TJackpots CreateTransport()
    {
      var rinstance = new TJackpots();
      if (!CollectionUtils.IsEmpty(this.jackpots))
      {
        // If no jackpot was edited, jackpots on the transport stays unassigned rather than
        // becoming an empty array.
        var source = this.jackpots.FindAll(BLJackpots.FindChangedJackpots);
        if (!CollectionUtils.IsEmpty(source))
          rinstance.jackpots = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareBizObjectListToTransportArray<TJackpot, BLJackpotSettings>(source);
      }
      rinstance.jackpotsPercent = this.jackpotsPercent;
      return rinstance;
    }
  }
}
