/*
 * Holds the editable by-days club revenue filter and its read-only view. The filter constructor
 * fills every selector with defaults from the session cache and builds the game list from poker
 * game categories. CreateTransport then converts the current selections into a transport object,
 * and GetOrderProperties fixes the order of the four properties. The view goes the other way: it
 * turns a received transport back into label/value pairs and resolves game ids to captions.
 * CreateTransport needs the category service, which only the server constructor creates.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;

#region Imports

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

#endregion

/*Revenue Per Client From Club By Days*/
internal class BLRevenuePerClientFromClubByDaysFilter : BLBaseRequestReportFilter
{
    /// <summary>
    /// Kept from the constructor because CreateTransport uses it again to map the chosen games to
    /// ids.
    /// </summary>
    private readonly PokerGameCategoriesService pokerGameCategoriesService;

    [DisplayText("Reporting period")]
    [Required]
    public BLDateTimeRange ReportPeriod { get; set; }

    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public MultiSelector<BLBaseGUID, string> WalletsSelector { get; set; }

    [DisplayText("Game")]
    public GroupedMultiSelector<string, string> Games { get; set; }

    [DisplayText("Face")]
    public FaceFilter Faces { get; set; }

    public override WebDocPage WebDocPage =>
        WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_CLIENT_FROM_CLUB_GAMES_BY_DAYS;

    public BLRevenuePerClientFromClubByDaysFilter(IServer server) : base(server)
    {
        BLSessionData sessionData = SessionDataCache.Instance[server];
        BLConstants constants = sessionData.Constants;

        // Only needed while the game list is built, so it stays a local.
        PokerGamesService pokerGamesService = new(server);
        pokerGameCategoriesService = new PokerGameCategoriesService(sessionData.GamesConfig,
            constants.GameFilterCategories, constants.ClubGameTypes);

        // Defaults to the current month as a rolling period.
        ReportPeriod = new BLDateTimeRange(BizLogic.DateRange.RollingPeriodType.ThisMonth);

        // Only wallets with the General attribute are offered.
        var generalWallets = sessionData.GetWalletNames(WalletAttributes.General);
        WalletsSelector = new MultiSelector<BLBaseGUID, string>(generalWallets);

        Faces = new FaceFilter(server);

        var filteredGameCategories =
            PokerGameCategorySorter.GetGameCategories(constants.GameFilterCategories).ToList();

        var filteredGames = pokerGamesService.GetGamesByCategories(filteredGameCategories);
        // Groups game captions under their categories, which is the shape GroupedMultiSelector is
        // built from.
        var categoriesToGameCaptions = pokerGameCategoriesService.GetGameCaptionsByCategoriesDictionary(filteredGames);

        Games = new GroupedMultiSelector<string, string>(categoriesToGameCaptions);
    }

    /// <summary>
    /// Leaves every property and the category service unset.
    /// </summary>
    protected BLRevenuePerClientFromClubByDaysFilter()
    {
    }

    public override TReportFilter CreateTransport()
    {
        // The game ids depend on both the game and the currency selection, so changing currencies
        // can change which ids are sent.
        var gameTypes = pokerGameCategoriesService.GetSelectedGameIds(Games, WalletsSelector);

        return new TRevenuePerClientFromClubByDaysFilter
        {
            reportPeriod = TLConverter.PrepareDateRange(ReportPeriod),
            walletTypes = TLConverter.PrepareGUIDArray(WalletsSelector),
            gameSettingsIds = TLConverter.PrepareGUIDArray(gameTypes),
            faces = TLConverter.PrepareNetworkNamesArray(Faces)
        };
    }

    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(ReportPeriod),
            nameof(WalletsSelector),
            nameof(Games),
            nameof(Faces)
        };
    }
}

internal class BLRevenuePerClientFromClubByDaysFilterView : BLBaseReportFilterView
{
    private readonly string yearMonthFilter;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? faces;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? walletsSelector;
    private readonly (bool isAllDataSelected, IReadOnlyList<string> values)? games;

    public BLRevenuePerClientFromClubByDaysFilterView(TRevenuePerClientFromClubByDaysFilterView transport,
        BizLogic.IServer server) : base(transport, server)
    {
        yearMonthFilter = FormatDateRange(transport.reportPeriod);
        walletsSelector = FormatWallets(transport.walletTypes, transport.allWalletTypes);
        faces = FormatFaces(transport.faces, transport.allFaces);
        // Keyed by game Guid; ToDictionary throws if two configured games share one Guid.
        var gameSettingsConfigDictionary =
            SessionDataCache.Instance[server].GamesConfig.GamesDictionary.Values.ToDictionary(it => it.Guid);
        var gameIds = TLConverter.GetGUIDsList(transport.gameSettingsIds);
        // Several selected ids with the same caption collapse to one entry: ids A and B, both
        // captioned "X", give the list ["X"].
        var gameCaptions = gameSettingsConfigDictionary
            .Where(game => gameIds.Contains(game.Key))
            .Select(pair => pair.Value.Caption)
            .Distinct()
            .ToList();
        // The all-selected flag comes straight from the transport rather than from comparing
        // counts.
        games = (transport.allGameSettingsIds, gameCaptions);
    }

    /// <summary>
    /// Labels here differ from the filter's DisplayText; for example, the period shows as "Date
    /// period" here and as "Reporting period" on the filter.
    /// </summary>
    public override IReadOnlyList<(string, object)> Properties => new List<(string, object)>
    {
        ("Date period", yearMonthFilter),
        ("Currencies", walletsSelector),
        ("Game", games),
        ("Face", faces)
    };
}
