/*
 * Holds a gold jackpot's settings for one game: run count, current odds, total revenue, target
 * odds and an editable maximum deviance percent. The game's display name is looked up in the
 * DYID_GAME_NAMES dictionary at load. CompareTo orders instances by that name, which is how
 * BLGoldJackpotSettings sorts its list. CreateTransport sends every loaded value back except the
 * name.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLGoldJackpotGameTypeSettings : ITransportable<TGoldJackpotGameTypeSetting>, IComparable<BLGoldJackpotGameTypeSettings>
  {
    private readonly int countRun;
    private readonly double currentOdds;
    private readonly BLBaseGUID gameId;
    private double maxDeviancePercent;
    private readonly BLTargetOdds[] targetOdds;
    private readonly Com.Torsatra.ServiceManager.Reports.Common.Money totalRevenue;
    private readonly string gameName;

    public BLGoldJackpotGameTypeSettings(TGoldJackpotGameTypeSetting transport, IServer server)
    {
      this.countRun = transport.countRun;
      this.currentOdds = transport.currentOdds;
      this.gameId = new BLBaseGUID(transport.gameId);
      this.maxDeviancePercent = transport.maxDeviancePercent;
      this.totalRevenue = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.totalRevenue, false);
      var dictionary = AllDictionaries.Instance.GetDictionary("DYID_GAME_NAMES", server);
      // The name is derived here, not read from the transport, so it follows this server's
      // dictionary entry for gameId.
      this.gameName = dictionary[this.gameId];
      // Each transport odds entry becomes its own BLTargetOdds in the same order;
      // transport.targetOdds must be non-null because its Length is read directly.
      var length = transport.targetOdds.Length;
      this.targetOdds = new BLTargetOdds[length];
      for (var index = 0; index < length; ++index)
        this.targetOdds[index] = new BLTargetOdds(transport.targetOdds[index]);
    }

    public int CountRun => this.countRun;

    public double CurrentOdds => this.currentOdds;

    public BLBaseGUID GameId => this.gameId;

    public double MaxDeviancePercent
    {
      get => this.maxDeviancePercent;
      set => this.maxDeviancePercent = value;
    }

    public BLTargetOdds[] TargetOdds => this.targetOdds;

    public Com.Torsatra.ServiceManager.Reports.Common.Money TotalRevenue => this.totalRevenue;

    public string GameName => this.gameName;

    public TGoldJackpotGameTypeSetting CreateTransport() => new TGoldJackpotGameTypeSetting()
    {
      countRun = this.countRun,
      currentOdds = this.currentOdds,
      gameId = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.gameId),
      maxDeviancePercent = this.maxDeviancePercent,
      targetOdds = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareBizObjectListToTransportArray<TTargetOdds, BLTargetOdds>(this.targetOdds),
      totalRevenue = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.totalRevenue))
    };

    /// <summary>
    /// Orders by game name with string.CompareTo, so sorting is by the looked-up names; this
    /// instance's gameName must be non-null for the call to work.
    /// </summary>
    public int CompareTo(BLGoldJackpotGameTypeSettings other) => this.gameName.CompareTo(other.gameName);
  }
}
