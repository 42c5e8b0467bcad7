/*
 * Extends the per-face revenue filter with a player-country selector and builds its own transport.
 * The inherited ReportBy choice decides the shape of the period: a months range is sent as
 * separate month ids and years, and otherwise a date range is sent. The view reverses this and
 * remembers which shape arrived, so the caption of its first row matches it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;

#region Imports

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

#endregion

/*Revenue Per Country Filter*/
internal class BLRevenuePerCountryFilter : BLRevenuePerFaceFilter
{
    /// <summary>
    /// Backing field for Country, the only selection this class adds to the inherited ones.
    /// </summary>
    private ListSelector country;

    [DisplayText("Player country")]
    public ListSelector Country
    {
        get => country;
        set => country = value;
    }

    public override WebDocPage WebDocPage =>
        WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_COUNTRY_BY_MONTHS;

    public BLRevenuePerCountryFilter(IServer server) : base(server)
    {
        country = TLConverter.GetListSelector("SYNTH_COUNTRIES", server);
    }

    protected BLRevenuePerCountryFilter()
    {
    }

    public override TReportFilter CreateTransport()
    {
        var transport = new TRevenuePerCountryFilter();

        // A non-null months range means month mode. Each bound is set only if present, so a From
        // value alone fills fromMonth and fromYear and leaves the to fields at their defaults.
        var monthsRange = ReportBy.MonthsRange;
        if(monthsRange != null)
        {
            if(monthsRange.From.HasValue)
            {
                // YearMonthFilter splits the date into the month, which is turned into a Guid id,
                // and the year.
                var yearMonthFilter = new YearMonthFilter(monthsRange.From.Value);
                transport.fromMonth = TLConverter.PrepareGuid(yearMonthFilter.Month);
                transport.fromYear = yearMonthFilter.Year;
            }
            if(monthsRange.To.HasValue)
            {
                var yearMonthFilter = new YearMonthFilter(monthsRange.To.Value);
                transport.toMonth = TLConverter.PrepareGuid(yearMonthFilter.Month);
                transport.toYear = yearMonthFilter.Year;
            }
        }
        else
        {
            // Date mode sends only reportPeriod, and no month fields are set.
            transport.reportPeriod = TLConverter.PrepareDateRange(ReportBy.ReportPeriod);
        }

        // These fields are sent the same way in both modes.
        transport.country = TLConverter.PrepareGUIDArray(country);
        transport.face = TLConverter.PrepareNetworkNamesArray(Face);
        transport.walletTypes = TLConverter.PrepareGUIDArray(WalletsSelector);
        transport.operationTypes = TLConverter.PrepareGUIDArray(OperationTypes);

        return transport;
    }

    /// <summary>
    /// The inherited ReportBy comes first, and the added Country sits between OperationTypes and
    /// Face.
    /// </summary>
    public override string[] GetOrderProperties()
        => new[]
        {
            nameof(ReportBy),
            nameof(WalletsSelector),
            nameof(OperationTypes),
            nameof(Country),
            nameof(Face)
        };
}

internal class BLRevenuePerCountryFilterView : BLBaseReportFilterView
{
    private readonly bool isReportPeriod;
    private readonly string reportBy;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? face;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? wallets;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? operationTypes;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? country;

    public BLRevenuePerCountryFilterView(TRevenuePerCountryFilterView transport,
        IServer server) : base(transport, server)
    {
        // A present reportPeriod marks date mode; GetReportByCaption uses this flag to pick the
        // first row's label.
        isReportPeriod = transport.reportPeriod != null;
        // All five period fields go to FormatReportBy together, whichever mode was used.
        reportBy = FormatReportBy(transport.fromMonth, transport.fromYear,
            transport.toMonth, transport.toYear, transport.reportPeriod);
        wallets = FormatWallets(transport.walletTypes, transport.allWalletTypes);
        operationTypes = FormatArray(transport.operationTypes,
            transport.allOperationTypes);
        // Countries and faces each use their own formatter, while operation types use the generic
        // FormatArray.
        country = FormatCountries(transport.countries,
            transport.allCountries);
        face = FormatFaces(transport.faces, transport.allFaces);
    }

    public override IReadOnlyList<(string, object)> Properties => new List<(string, object)>
    {
        (GetReportByCaption(isReportPeriod), reportBy),
        ("Currency", wallets),
        ("Operation type", operationTypes),
        ("Country", country),
        ("Face", face)
    };
}
