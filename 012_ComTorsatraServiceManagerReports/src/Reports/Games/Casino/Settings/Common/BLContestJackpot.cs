/*
 * Holds one contest jackpot for editing, built either from a jackpot list row or from a server
 * transport object. The list-row path copies values that are already loaded. The transport path
 * converts raw fields and resolves the jackpot settings through JackpotSettingsTransportConverter
 * with the server. Only CurrentAmount can change after construction, and ConverToTransport sends
 * back just the jackpot type and that amount.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLContestJackpot : BLBaseLogicTransportable<TJackpot>
  {
    private readonly BLBaseGUID jackpotType;
    private readonly string name;
    private readonly BLBaseGUID moneyType;
    private Com.Torsatra.ServiceManager.Reports.Common.Money currentAmount;
    private readonly BLContestJackpotSettings settings;

    public BLContestJackpot(BLJackpotInfo jackpotInfo)
      : base((BLBaseGUID) jackpotInfo.Guid)
    {
      // Wraps the selected type in a new BLBaseGUID instead of keeping the selector's own
      // reference.
      this.jackpotType = new BLBaseGUID((BLBaseGUID) jackpotInfo.JackpotType.Selected);
      this.name = jackpotInfo.Name;
      this.moneyType = jackpotInfo.WalletId;
      this.currentAmount = jackpotInfo.CurrentAmount;
      // The cast expects the row's settings to be contest settings; any other settings type makes
      // it throw InvalidCastException.
      this.settings = (BLContestJackpotSettings) jackpotInfo.JackpotSettings;
    }

    public BLContestJackpot(TJackpot jackpot, IServer server)
      : base(jackpot)
    {
      this.jackpotType = TLConverterBase.GetBaseGUID(jackpot.jackpotType);
      this.name = jackpot.name;
      this.moneyType = TLConverterBase.GetBaseGUID(jackpot.moneyType);
      this.currentAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(jackpot.currentAmount, false);
      var jackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(jackpot.settings, server);
      // Settings is assigned last, so this early return still leaves every other field filled, and
      // with no converted settings the field stays null. When several settings come back, only the
      // first one is used.
      if (jackpotSettings == null || jackpotSettings.Length <= 0)
        return;
      this.settings = (BLContestJackpotSettings) jackpotSettings.First();
    }

    public string Name => this.name;

    public BLBaseGUID MoneyType => this.moneyType;

    public Com.Torsatra.ServiceManager.Reports.Common.Money CurrentAmount
    {
      get => this.currentAmount;
      set => this.currentAmount = value;
    }

    public BLContestJackpotSettings Settings => this.settings;

    /// <summary>
    /// Name, money type and settings are not written; the transport carries only the type and the
    /// possibly edited current amount.
    /// </summary>
    protected override TJackpot ConverToTransport() => new TJackpot()
    {
      jackpotType = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.jackpotType),
      currentAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(new Com.Torsatra.ServiceManager.Reports.Common.Money?(this.currentAmount))
    };
  }
}
