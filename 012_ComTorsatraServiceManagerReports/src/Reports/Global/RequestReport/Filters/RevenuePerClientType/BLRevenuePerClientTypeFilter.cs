/*
 * Defines the editable revenue-per-client filter and its read-only view. The filter's constructor
 * builds a client selector, an empty date range, a face filter and a category-grouped game
 * selector from the casino games. CreateTransport maps the chosen game types to casino game keys
 * and sends them with the other selections. The view rebuilds display strings from a received
 * transport, using the session's games config and the base view's formatting helpers.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;

#region Imports

using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Helpers;

#endregion

/*Revenue Per Client Type Filter*/
internal class BLRevenuePerClientTypeFilter : BLBaseRequestReportFilter
{
    /// <summary>
    /// Saved so that CreateTransport can look up casino games by the selected types without going
    /// back to the session cache.
    /// </summary>
    private readonly BLGamesConfig gamesConfig;

    [DisplayText("Client")]
    public SessionClientSelector Clients { get; set; }

    [DisplayText("Date period")]
    public BLDateTimeRange ReportPeriod { get; set; }

    [DisplayText("Game")]
    public GroupedComboItemsMultiSelector<BLBaseGUID, string> Games { get; set; }

    [DisplayText("Face")]
    public FaceFilter Face { get; set; }

    public BLRevenuePerClientTypeFilter(BizLogic.IServer server) : base(server)
    {
        var sessionData = SessionDataCache.Instance[server];
        gamesConfig = sessionData.GamesConfig;

        // Built with no arguments, and the property carries no Required attribute.
        ReportPeriod = new BLDateTimeRange();
        Clients = new SessionClientSelector(server);

        var gamesService = new ZalvivexCasinoGamesService(server);
        var gameCategorySorter = new GameCategoriesService(sessionData.GamesConfig);
        // Casino games are grouped by category into game types, which become the selector's
        // grouped items.
        var gameTypes = gameCategorySorter.GetGameTypesByCategoriesDictionary(gamesService.GetAllGames());
        Games = new GroupedComboItemsMultiSelector<BLBaseGUID, string>(gameTypes);

        Face = new FaceFilter(server);
    }

    protected BLRevenuePerClientTypeFilter()
    {
    }

    public override TReportFilter CreateTransport()
    {
        // Selected ids are game types; the transport's game field carries the keys of the matching
        // casino games dictionary.
        var gamesTypes = gamesConfig.GetCasinoGamesDictionaryByGameTypes(Games.GetSelectedIds()).Keys.ToList();

        return new TRevenuePerClientTypeFilter
        {
            reportPeriod = TLConverter.PrepareDateRange(ReportPeriod),
            client = TLConverter.PrepareGUIDArray(Clients),
            game = gamesTypes.ToArray(),
            faces = TLConverter.PrepareNetworkNamesArray(Face)
        };
    }

    public override string[] GetOrderProperties()
        => new[]
        {
            nameof(ReportPeriod),
            nameof(Games),
            nameof(Clients),
            nameof(Face)
        };
}

/*Revenue Per Client Type Filter View*/
internal class BLRevenuePerClientTypeFilterView : BLBaseReportFilterView
{
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? clients;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? games;
    private readonly string reportPeriod;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? face;

    public BLRevenuePerClientTypeFilterView(TRevenuePerClientTypeFilterView transport,
        BizLogic.IServer server) : base(transport, server)
    {
        reportPeriod = FormatDateRange(transport.reportPeriod);
        games = FormatGames(sessionData.GamesConfig.CasinoGamesDictionary,
            transport.games, transport.allGames);
        // Unlike the other fields, clients are resolved by passing a string key to
        // FormatDictionary rather than a session dictionary.
        clients = FormatDictionary("DYID_SESSION_CLIENT",
            transport.clients, transport.allClients);
        face = FormatFaces(transport.faces, transport.allFaces);
    }

    /// <summary>
    /// Order matches GetOrderProperties on the filter: period, game, client, face.
    /// </summary>
    public override IReadOnlyList<(string, object)> Properties => new List<(string, object)>
    {
        ("Date period", reportPeriod),
        ("Game", games),
        ("Client", clients),
        ("Face", face)
    };
}
