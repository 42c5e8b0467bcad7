/*
 * Holds one gold jackpot settings record: creator and date, an enable flag, initial and target
 * amounts, a percent and the per-game settings. On load, the per-game entries are converted with
 * the same server and sorted by game name through BLGoldJackpotGameTypeSettings.CompareTo, so
 * GameTypeSettings starts in name order. The editable values and the per-game list go back in
 * CreateTransport; creator name and date are only read on load.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLGoldJackpotSettings : BLAbstractJackpotSettings
  {
    private readonly string creatorName;
    private readonly DateTime date;
    private bool enable;
    private readonly List<BLGoldJackpotGameTypeSettings> gameTypeSettings;
    private Com.Torsatra.ServiceManager.Reports.Common.Money initialAmount;
    private double percent;
    private Com.Torsatra.ServiceManager.Reports.Common.Money targetAmount;

    public BLGoldJackpotSettings(TGoldJackpotSettings transport, IServer server)
    {
      this.creatorName = transport.creatorName;
      this.date = TLConverterBase.GetDateTime(transport.date);
      // A missing enable value reads as false.
      this.enable = transport.enable.GetValueOrDefault();
      this.gameTypeSettings = new List<BLGoldJackpotGameTypeSettings>();
      // When CollectionUtils.IsEmpty reports the transport list empty, the list stays empty and
      // the sort below has nothing to order.
      if (!CollectionUtils.IsEmpty(transport.gameTypeSettings))
      {
        foreach (TGoldJackpotGameTypeSetting gameTypeSetting in transport.gameTypeSettings)
          this.gameTypeSettings.Add(new BLGoldJackpotGameTypeSettings(gameTypeSetting, server));
      }
      // Sorting after the loop puts the games in name order however the server listed them; for
      // example, games named Ruby, Amber and Jade end up as Amber, Jade, Ruby.
      this.gameTypeSettings.Sort();
      this.initialAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.initialAmount, false);
      this.percent = transport.percent;
      this.targetAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.targetAmount, false);
    }

    public string CreatorName => this.creatorName;

    public DateTime Date => this.date;

    public bool Enable
    {
      get => this.enable;
      set => this.enable = value;
    }

    /// <summary>
    /// Returns the list itself, not a copy, so additions or removals made through this collection
    /// reach CreateTransport.
    /// </summary>
    public ICollection<BLGoldJackpotGameTypeSettings> GameTypeSettings => this.gameTypeSettings;

    public Com.Torsatra.ServiceManager.Reports.Common.Money InitialAmount
    {
      get => this.initialAmount;
      set => this.initialAmount = value;
    }

    public double Percent
    {
      get => this.percent;
      set => this.percent = value;
    }

    public Com.Torsatra.ServiceManager.Reports.Common.Money TargetAmount
    {
      get => this.targetAmount;
      set => this.targetAmount = value;
    }

    public override TAbstractJackpotSettings CreateTransport() => new TGoldJackpotSettings()
    {
      enable = this.enable,
      initialAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.initialAmount)),
      percent = this.percent,
      targetAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.targetAmount)),
      gameTypeSettings = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareBizObjectListToTransportArray<TGoldJackpotGameTypeSetting, BLGoldJackpotGameTypeSettings>(this.gameTypeSettings)
    };
  }
}
