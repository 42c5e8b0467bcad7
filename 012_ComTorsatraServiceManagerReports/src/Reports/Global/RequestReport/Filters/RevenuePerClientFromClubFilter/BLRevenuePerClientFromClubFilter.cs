/*
 * Lets a user pick a reporting month, currencies and faces for club revenue, and packs that choice
 * into a transport. ReportPeriod is not stored directly. It is read and written through a
 * YearMonthFilter, which CreateTransport later splits into a month id and a year.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubFilter;

#region Imports

using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Helpers;

#endregion

/*Revenue Per Client From Club Filter*/
internal class BLRevenuePerClientFromClubFilter : BLBaseRequestReportFilter
{
    private FaceFilter faces;
    private MultiSelector<BLBaseGUID, string> walletsSelector;
    /// <summary>
    /// Readonly and set only by the server constructor. The parameterless constructor leaves it
    /// null, so ReportPeriod then cannot be read or written.
    /// </summary>
    private readonly YearMonthFilter yearMonthFilter;

    [DisplayText("Face")]
    public FaceFilter Faces
    {
        get => faces;
        set => faces = value;
    }

    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public MultiSelector<BLBaseGUID, string> WalletsSelector
    {
        get => walletsSelector;
        set => walletsSelector = value;
    }

    [DisplayText("Reporting month")]
    [DisplayFormatString("MMMM yyyy")]
    [Required]
    public DateTime ReportPeriod
    {
        get => yearMonthFilter.Date;
        set => yearMonthFilter.Date = value;
    }

    public override WebDocPage WebDocPage =>
        WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_CLIENT_FROM_CLUB_GAMES_PER_MONTH;

    public BLRevenuePerClientFromClubFilter(BizLogic.IServer server) : base(server)
    {
        faces = new FaceFilter(server);
        // Created with no arguments, so its starting month is whatever YearMonthFilter sets by
        // default.
        yearMonthFilter = new YearMonthFilter();
        var walletList = SessionDataCache.Instance[server].GetWalletNames(WalletAttributes.General);
        walletsSelector = new MultiSelector<BLBaseGUID, string>(walletList);
    }

    protected BLRevenuePerClientFromClubFilter()
    {
    }

    public override TReportFilter CreateTransport()
    {
        return new TRevenuePerClientFromClubFilter
        {
            month = TLConverter.PrepareGuid(yearMonthFilter.Month),
            year = yearMonthFilter.Year,
            faces = TLConverter.PrepareNetworkNamesArray(faces),
            walletTypes = TLConverter.PrepareGUIDArray(walletsSelector)
        };
    }

    public override string[] GetOrderProperties()
        => new[]
        {
            nameof(ReportPeriod),
            nameof(WalletsSelector),
            nameof(Faces)
        };
}
