/*
 * Connects the tournament statistics filter's bean to three single-object search presenters and
 * copies the chosen tournament, tournament setting or series id into the business filter. The
 * constructor stores its dependencies and puts its own methods onto the bean as delegates, so the
 * bean decides when they run. Init must run before any Save method, because the presenter fields
 * stay null until Init creates them. Each Save method reads its presenter's Selected row and
 * passes one identifier to the filter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;

internal class TournamentStatisticsReportActionLogic
{
    private readonly TournamentStatisticsFilterBean bean;

    private readonly BLTournamentStatisticsFilter tournamentStatisticsFilter;
    private readonly IServer server;

    /// <summary>
    /// These stay null until Init assigns them, and each Save method dereferences one of them.
    /// </summary>
    private FindSingleObjectPresenter<FoundTournamentRow> findTournamentPresenter;
    private FindSingleObjectPresenter<FoundTournamentSettingRow> findTournamentSettingPresenter;
    private FindSingleObjectPresenter<FoundTournamentSeriesRow> findTournamentSeriesPresenter;

    public TournamentStatisticsReportActionLogic(TournamentStatisticsFilterBean bean,
        BLTournamentStatisticsFilter tournamentStatisticsFilter, IServer server)
    {
        this.bean = bean;
        this.tournamentStatisticsFilter = tournamentStatisticsFilter;
        this.server = server;
            
        // Handing private methods to the bean as delegates lets the bean's owner start
        // initialisation and saving without holding a reference to this class.
        bean.Init = Init;
        bean.SaveTournament = SaveTournament;
        bean.SaveTournamentSetting = SaveTournamentSetting;
        bean.SaveTournamentSeries = SaveTournamentSeries;
    }

    private void Init()
    {
        // Constants come from the session cache entry for this server and supply the tournament
        // type ids below.
        BLConstants constants = SessionDataCache.Instance[server].Constants;

        // The tournament search gets exactly these three statuses, while the setting search below
        // gets null in the status slot.
        TournamentStatus[] tournamentStatuses =
        {
            TournamentStatus.Completed,
            TournamentStatus.CanceledAfter,
            TournamentStatus.CanceledBeforeStart
        };

        BLTourneyTypes types = constants.TourneyTypes;

        // One array of three type ids is shared by the tournament search and the tournament
        // setting search.
        BLBaseGUID[] tournamentTypeIds =
        {
            types.Regular,
            types.SitAndGo,
            types.Windfall
        };

        findTournamentPresenter = new FindSingleObjectPresenter<FoundTournamentRow>(bean.FindTournamentView,
            new FindTournamentService(tournamentStatuses, tournamentTypeIds, WalletAttributes.General, server));
        // EnableEmpty is called on each presenter straight after it is constructed.
        findTournamentPresenter.EnableEmpty();

        findTournamentSettingPresenter = new FindSingleObjectPresenter<FoundTournamentSettingRow>(
            bean.FindTournamentSettingView,
            new FindTournamentSettingService(null, tournamentTypeIds, WalletAttributes.General, server));
        findTournamentSettingPresenter.EnableEmpty();

        findTournamentSeriesPresenter = new FindSingleObjectPresenter<FoundTournamentSeriesRow>(
            bean.FindTournamentSeriesView,
            new FindTournamentSeriesService(server));
        findTournamentSeriesPresenter.EnableEmpty();
    }

    private void SaveTournament()
    {
        // Reads the Guid through the selected row's Tournament object.
        tournamentStatisticsFilter.SetTournamentId(findTournamentPresenter.Selected.Tournament.Guid);
    }

    private void SaveTournamentSetting()
    {
        // Reads the Guid through the selected row's TournamentSetting object.
        tournamentStatisticsFilter.SetTournamentSettingsId(findTournamentSettingPresenter.Selected.TournamentSetting
            .Guid);
    }

    private void SaveTournamentSeries()
    {
        // A series row exposes its id as SatelliteSeriesId directly, with no nested object.
        tournamentStatisticsFilter.SetTournamentSeriesId(findTournamentSeriesPresenter.Selected.SatelliteSeriesId);
    }
}
