/*
 * Per-player cashout limits row. It extends the wallet row with the player login, the player GUID
 * and a flag telling personal limits from default ones, all read after the base constructor fills
 * the limit columns. GetOrderProperties places the player and type columns before the base
 * columns. PlayerGuid has no display attributes and is not listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class PlayerCashoutLimitsReport : CashoutLimitsReport
{
    /// <summary>
    /// The same transport record is passed to the base constructor, which reads the wallet and
    /// limit fields from it.
    /// </summary>
    protected PlayerCashoutLimitsReport(TPlayerCashoutLimitsReportRow transport, IServer server) : base(transport,
        server)
    {
        PlayerLogin = transport.login;
        PlayerGuid = TLConverter.GetBaseGUID(transport.playerGuid);
        PersonalLimits = transport.personalLimits;
    }

    protected PlayerCashoutLimitsReport()
    {
    }

    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerLogin { get; }

    [CommonCategory]
    [DisplayText("Type")]
    public bool PersonalLimits { get; }

    public BLBaseGUID PlayerGuid { get; }

    public override string[] GetOrderProperties() =>
        new[]
        {
            nameof(PlayerLogin),
            nameof(PersonalLimits),
            nameof(Wallet),
            nameof(MinSingle),
            nameof(MaxSingle),
            nameof(PeriodHours),
            nameof(MaxNumberForPeriod),
            nameof(MaxAmountForPeriod)
        };
}
