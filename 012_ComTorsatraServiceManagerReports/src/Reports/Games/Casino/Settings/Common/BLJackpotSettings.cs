/*
 * Holds one regular jackpot's editable settings, loaded either from a jackpot list row or from a
 * server transport, and tracks whether anything was edited. Setters for the amounts, the simulated
 * flag and the bot increase go through SetChanged, which raises the Changed flag on the first real
 * difference. BLJackpots uses that flag to send only edited jackpots. A separate flag records
 * whether the current amount itself changed, so CreateTransport includes the current amount only
 * then.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  [Serializable]
  internal class BLJackpotSettings : ITransportable<TJackpot>
  {
    private Com.Torsatra.ServiceManager.Reports.Common.Money currentAmount;
    /// <summary>
    /// Set only by the CurrentAmount setter; it decides whether CreateTransport sends the current
    /// amount.
    /// </summary>
    private bool currentAmountChanged;
    private Com.Torsatra.ServiceManager.Reports.Common.Money initialAmount;
    private string name;
    private readonly double percent;
    private bool simulated;
    private Com.Torsatra.ServiceManager.Reports.Common.Money simulatedAmount;
    private readonly BLGameOwner gameOwner;
    private decimal singleIncreaseByBots;
    private readonly int botPeriodSeconds;
    /// <summary>
    /// Not filled by either constructor and not sent by CreateTransport; it holds only what a
    /// caller sets through JackpotPercent.
    /// </summary>
    private double jackpotPercent;
    private readonly int number;
    private Com.Torsatra.ServiceManager.Reports.Common.Money lowerBoundForBotToHitJackpot;
    private Com.Torsatra.ServiceManager.Reports.Common.Money upperBoundForBotToHitJackpot;
    /// <summary>
    /// Raised by SetChanged and cleared only by ResetChanged; BLJackpots reads it to pick which
    /// jackpots to send.
    /// </summary>
    private bool changed;
    private readonly BLBaseGUID jackpotType;
    private readonly BLBaseGUID walletId;

    public BLJackpotSettings(BLJackpotInfo jackpotInfo)
    {
      this.currentAmount = jackpotInfo.CurrentAmount;
      this.initialAmount = jackpotInfo.InitialAmount;
      this.name = jackpotInfo.Name;
      // The list row keeps the percent as the server sent it, multiplied by 100.
      this.percent = jackpotInfo.Percent / 100.0;
      this.simulated = jackpotInfo.Simulated;
      this.simulatedAmount = jackpotInfo.SimulatedAmount;
      // A missing bot increase on the list row becomes 0.
      this.singleIncreaseByBots = jackpotInfo.SingleIncreaseByBots.GetValueOrDefault();
      this.botPeriodSeconds = jackpotInfo.BotPeriodSeconds;
      this.gameOwner = jackpotInfo.GameOwner;
      this.number = jackpotInfo.Number;
      this.upperBoundForBotToHitJackpot = jackpotInfo.UpperBoundForBotToHitJackpot;
      this.lowerBoundForBotToHitJackpot = jackpotInfo.LowerBoundForBotToHitJackpot;
      this.jackpotType = new BLBaseGUID((BLBaseGUID) jackpotInfo.JackpotType.Selected);
      this.walletId = new BLBaseGUID(jackpotInfo.WalletId);
      this.Guid = jackpotInfo.Guid;
      this.Server = jackpotInfo.Server;
    }

    public BLJackpotSettings(TJackpot transport, IServer server)
    {
      this.currentAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.currentAmount, false);
      this.initialAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.initialAmount, false);
      this.name = transport.name;
      // As with the list row, a server value of 25 is stored as 0.25.
      this.percent = transport.percent / 100.0;
      // A missing simulated flag reads as false, and a missing bot period below reads as 0.
      this.simulated = transport.simulated.GetValueOrDefault();
      this.simulatedAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.simulatedAmount, false);
      this.singleIncreaseByBots = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetDecimal(transport.singleIncreaseByBots);
      this.botPeriodSeconds = transport.botPeriodSeconds.GetValueOrDefault();
      // The owner is built from the transport with this server; OwnerName reads and writes through
      // it.
      this.gameOwner = new BLGameOwner(transport.owner, server);
      this.number = transport.number;
      this.upperBoundForBotToHitJackpot = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.upperBoundForBotToHitJackpot, false);
      this.lowerBoundForBotToHitJackpot = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.lowerBoundForBotToHitJackpot, false);
      this.jackpotType = TLConverterBase.GetBaseGUID(transport.jackpotType);
      this.walletId = TLConverterBase.GetBaseGUID(transport.moneyType);
      this.Guid = TLConverterBase.GetBaseGUID(transport.guid);
      this.Server = server;
    }

    public BLBaseGUID Guid { get; set; }

    public IServer Server { get; set; }

    public Com.Torsatra.ServiceManager.Reports.Common.Money CurrentAmount
    {
      get => this.currentAmount;
      set
      {
        // SetChanged runs before the field is overwritten so that it compares the old value with
        // the new one; swapping the lines would compare the new value with itself and never flag a
        // change.
        this.SetChanged(this.currentAmount, value);
        // Compares Value only. Once set, this flag stays set, like Changed.
        this.currentAmountChanged |= this.currentAmount.Value != value.Value;
        this.currentAmount = value;
      }
    }

    /// <summary>
    /// Writes go straight to the owner object and do not call SetChanged, so a name edit alone
    /// leaves Changed false.
    /// </summary>
    public string OwnerName
    {
      get => this.gameOwner.Name;
      set => this.gameOwner.Name = value;
    }

    public Com.Torsatra.ServiceManager.Reports.Common.Money InitialAmount
    {
      get => this.initialAmount;
      set
      {
        this.SetChanged(this.initialAmount, value);
        this.initialAmount = value;
      }
    }

    /// <summary>
    /// Like OwnerName and JackpotPercent, this setter does not call SetChanged.
    /// </summary>
    public string Name
    {
      get => this.name;
      set => this.name = value;
    }

    public double JackpotPercent
    {
      get => this.jackpotPercent;
      set => this.jackpotPercent = value;
    }

    public bool Simulated
    {
      get => this.simulated;
      set
      {
        this.SetChanged(this.simulated, value);
        this.simulated = value;
      }
    }

    public Com.Torsatra.ServiceManager.Reports.Common.Money SimulatedAmount
    {
      get => this.simulatedAmount;
      set
      {
        this.SetChanged(this.simulatedAmount, value);
        this.simulatedAmount = value;
      }
    }

    public decimal SingleIncreaseByBots
    {
      get => this.singleIncreaseByBots;
      set
      {
        this.SetChanged(this.singleIncreaseByBots, value);
        this.singleIncreaseByBots = value;
      }
    }

    public int BotPeriodSeconds => this.botPeriodSeconds;

    public Com.Torsatra.ServiceManager.Reports.Common.Money LowerBoundForBotToHitJackpot
    {
      get => this.lowerBoundForBotToHitJackpot;
      set
      {
        this.SetChanged(this.lowerBoundForBotToHitJackpot, value);
        this.lowerBoundForBotToHitJackpot = value;
      }
    }

    public double Percent => this.percent;

    public Com.Torsatra.ServiceManager.Reports.Common.Money UpperBoundForBotToHitJackpot
    {
      get => this.upperBoundForBotToHitJackpot;
      set
      {
        this.SetChanged(this.upperBoundForBotToHitJackpot, value);
        this.upperBoundForBotToHitJackpot = value;
      }
    }

    public BLBaseGUID WalletId => this.walletId;

    public bool Changed => this.changed;

    /// <summary>
    /// Once changed is true, this returns at once, so a later edit back to the original value does
    /// not clear it; for example, 100 to 150 and back to 100 still leaves Changed true. The values
    /// are boxed and compared with object.Equals.
    /// </summary>
    private void SetChanged(object oldValue, object newValue)
    {
      if (this.changed)
        return;
      this.changed = !object.Equals(oldValue, newValue);
    }

    /// <summary>
    /// Leaves currentAmountChanged as it is, so after a reset an earlier current-amount edit is
    /// still sent.
    /// </summary>
    public void ResetChanged() => this.changed = false;

    /// <summary>
    /// Builds the full transport on every call, with the current amount as the only conditional
    /// field; WalletId is not written. Guid must be set, because GetGuid is called on it.
    /// </summary>
    public TJackpot CreateTransport()
    {
      var rinstance = new TJackpot();
      // Left unassigned unless the current amount's Value changed since load.
      if (this.currentAmountChanged)
        rinstance.currentAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.currentAmount));
      rinstance.initialAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.initialAmount));
      rinstance.name = this.name;
      // The fraction is multiplied back by 100, as the server expects. A round trip of 25
      // sends 25.
      rinstance.percent = this.percent * 100.0;
      rinstance.simulated = this.simulated;
      rinstance.simulatedAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.simulatedAmount));
      rinstance.singleIncreaseByBots = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareDecimal(new decimal?(this.singleIncreaseByBots));
      rinstance.botPeriodSeconds = this.botPeriodSeconds;
      rinstance.owner = this.gameOwner.CreateTransport();
      rinstance.number = this.number;
      rinstance.lowerBoundForBotToHitJackpot = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.lowerBoundForBotToHitJackpot));
      rinstance.upperBoundForBotToHitJackpot = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.upperBoundForBotToHitJackpot));
      rinstance.jackpotType = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.jackpotType);
      rinstance.guid = this.Guid.GetGuid();
      return rinstance;
    }

    /// <summary>
    /// Lets derived classes create an instance with every field at its default; the readonly ones,
    /// such as gameOwner and number, cannot be set afterwards.
    /// </summary>
    protected BLJackpotSettings()
    {
    }
  }
}
