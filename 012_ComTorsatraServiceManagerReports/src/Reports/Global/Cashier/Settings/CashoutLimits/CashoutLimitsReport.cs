/*
 * Report row showing one wallet type's cashout limits, built from a transport record. The
 * constructor resolves the wallet type through SessionData. That wallet type's Guid supplies both
 * the currency code column and the currency of every Money value. The display attributes name the
 * columns, and GetOrderProperties fixes their order.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class CashoutLimitsReport : BLReportBase
{
    protected CashoutLimitsReport(TCashoutLimits transport, IServer server) : base(transport, server)
    {
        WalletType = TLConverter.GetBaseGUID(transport.walletType);
        // The Guid from session data, not the raw transport GUID, is the currency key used for all
        // Money values below.
        var walletTypeGuid = SessionData.GetWalletType(WalletType).Guid;
        Wallet = SessionData.GetWalletCurrencyCode(walletTypeGuid);
        // A zero amount stays zero here, and the property descriptor later shows it as "unlim".
        MinSingle = new Money(TLConverter.GetDecimal(transport.minSingle), walletTypeGuid);
        MaxSingle = new Money(TLConverter.GetDecimal(transport.maxSingle), walletTypeGuid);
        PeriodHours = transport.periodHours;
        MaxNumberForPeriod = transport.maxNumberForPeriod;
        MaxAmountForPeriod = new Money(TLConverter.GetDecimal(transport.maxAmountForPeriod), walletTypeGuid);
    }

    /// <summary>
    /// Leaves every property at its default value.
    /// </summary>
    protected CashoutLimitsReport()
    {
    }

    [CommonCategory]
    [DisplayText("Currency")]
    public string Wallet { get; }

    [CommonCategory]
    [DisplayText("Min single cashout")]
    [DisableTotalSummary]
    public Money MinSingle { get; }

    [CommonCategory]
    [DisplayText("Max single cashout")]
    [DisableTotalSummary]
    public Money MaxSingle { get; }

    [CommonCategory]
    [DisplayText("Period, h")]
    public int PeriodHours { get; }

    [CommonCategory]
    [DisplayText("Max number for period")]
    public int MaxNumberForPeriod { get; }

    [CommonCategory]
    [DisplayText("Max amount for period")]
    [DisableTotalSummary]
    public Money MaxAmountForPeriod { get; }
    /// <summary>
    /// Has no display attributes and is left out of the column order. EditCashoutLimitsAction reads
    /// it to preselect the wallet type.
    /// </summary>
    public BLBaseGUID WalletType { get; }

    public override string GetCaption() => "Cashout limits settings";

    /// <summary>
    /// WalletType is not listed, so only these six columns are ordered.
    /// </summary>
    public override string[] GetOrderProperties() =>
        new[]
        {
            nameof(Wallet),
            nameof(MinSingle),
            nameof(MaxSingle),
            nameof(PeriodHours),
            nameof(MaxNumberForPeriod),
            nameof(MaxAmountForPeriod)
        };
}
