/*
 * Represents one gold jackpot built from a server transport, with its status, amount and up to two
 * settings snapshots. The settings array from JackpotSettingsTransportConverter is read by
 * position: the first entry is the active settings and the second the pending ones. The
 * constructor is protected, so only derived classes create instances. ConverToTransport writes
 * back the type and the active settings only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLGoldJackpot : BLBaseLogicTransportable<TJackpot>
  {
    private readonly string face;
    private readonly string name;
    private readonly TypesSelector status;
    private readonly BLBaseGUID jackpotType;
    private readonly Com.Torsatra.ServiceManager.Reports.Common.Money currentJackpotAmount;
    private readonly BLGoldJackpotSettings jackpotSettings;
    private readonly BLGoldJackpotSettings pendingSettings;

    protected BLGoldJackpot(TJackpot transport, IServer server)
      : base(transport)
    {
      this.face = transport.face;
      this.name = transport.name;
      // Status is resolved against the DYID_JACKPOT_STATUS types dictionary for this server.
      this.status = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetTypesSelector("DYID_JACKPOT_STATUS", server, transport.status);
      this.jackpotType = new BLBaseGUID(transport.jackpotType);
      this.currentJackpotAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.currentAmount, false);
      var jackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server);
      // With an empty array both settings stay null, and with one entry only JackpotSettings is
      // set; entries past the second are ignored. Both casts require gold jackpot settings at
      // those positions.
      if (jackpotSettings.Length != 0)
        this.jackpotSettings = (BLGoldJackpotSettings) jackpotSettings[0];
      if (jackpotSettings.Length <= 1)
        return;
      this.pendingSettings = (BLGoldJackpotSettings) jackpotSettings[1];
    }

    public string Face => this.face;

    public string Name => this.name;

    public TypesSelector Status => this.status;

    public Com.Torsatra.ServiceManager.Reports.Common.Money CurrentJackpotAmount => this.currentJackpotAmount;

    public BLGoldJackpotSettings JackpotSettings => this.jackpotSettings;

    public BLGoldJackpotSettings PendingSettings => this.pendingSettings;

    /// <summary>
    /// PendingSettings, name, face, status and current amount are not sent.
    /// </summary>
    protected override TJackpot ConverToTransport() => new TJackpot()
    {
      jackpotType = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.jackpotType),
      settings = JackpotSettingsTransportConverter.PrepareJackpotSettings((BLAbstractJackpotSettings) this.jackpotSettings)
    };
  }
}
