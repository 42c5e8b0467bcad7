/*
 * Shows the detail pane for the opponent statistics grid. When the selection changes it builds a
 * detail view model for the first selected row and starts an async load of that row's details. The
 * load goes through a repository bound to the row's server and uses the list's current query id
 * and its filter's date period. Each selection cancels the previous repository and creates a new
 * one. Load errors are reported through MessageHelper.ProcessError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base.MasterDetail;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
internal class OpponentsListReportViewModel :
    MasterDetailReportViewModel
{
    private readonly BLViewListBase list;
    private DetailedViewModel detailedViewModel;
    private OpponentsRepository repository;

    public OpponentsListReportViewModel(
        ReportGridViewModel reportGridViewModel,
        BLViewListBase list)
        : base(reportGridViewModel)
    {
        this.list = list;
    }


    public DetailedViewModel DetailedViewModel
    {
        get => detailedViewModel;
        set => SetPropertyValue(ref detailedViewModel, value);
    }


    protected override void
        SetDetails(IReadOnlyList<BLBase> selectedObjects)
    {
        // Cancels the previous selection's request before its repository is dropped.
        repository?.Cancel();
        repository = null;

        if (selectedObjects.Any())
        {
            // Only the first selected row is shown, even when several are selected.
            var report =
                selectedObjects.Cast<TournamentOpponentStatisticsReport>()
                    .First();
            DetailedViewModel = new
                DetailedViewModel(new DetailedModel(report));

            // The list's filter is cast, so it must be a TournamentOpponentStatisticsFilter.
            var filter =
                (TournamentOpponentStatisticsFilter)list.FilterLoad;
            // This must be assigned before LoadDetails, which reads the field.
            repository = new OpponentsRepository(report.Server);
            LoadDetails(report.Guid, filter.DatePeriod);
        }
        else
            DetailedViewModel = new DetailedViewModel();
    }


    /// <summary>
    /// The caller does not await this method, so every exception is caught here.
    /// </summary>
    private async void LoadDetails(
        BLBaseGUID reportId,
        BLDateRange datePeriod)
    {
        try
        {
            // The view model is captured before the await, so the result goes to the model that
            // was current when the load began.
            var target = DetailedViewModel;
            var response = await repository.GetDetails(
                               list.CurrentQueryId,
                               reportId,
                               datePeriod);
            if (response.IsLoaded)
            {
                // Single throws unless exactly one details object comes back, and the catch below
                // reports it.
                var details =
                    response.Objects.Cast<
                        TournamentOpponentStatisticsDetails>().Single();
                target?.SetDetails(details);
            }
        }
        catch (Exception ex)
        {
            MessageHelper.ProcessError(ex);
        }
    }
}}
