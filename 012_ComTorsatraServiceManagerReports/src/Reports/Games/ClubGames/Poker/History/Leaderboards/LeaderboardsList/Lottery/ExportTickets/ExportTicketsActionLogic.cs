/*
 * Runs the ticket export. The constructor builds a shared bean holding the contest, a lottery
 * tickets filter keyed by the contest's Guid, and the Save callback. Call opens the export form
 * over that bean. Save sends the filter to the server as a requested report, and the asynchronous
 * reply is passed to whatever OnSave handler is attached to the bean.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Mvvm;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery.ExportTickets;

internal class ExportTicketsActionLogic
{
    private readonly IServer server;
    private readonly ExportTicketsBean bean;

    public ExportTicketsActionLogic(ContestReport contestReport)
    {
        server = contestReport.Server;
        bean = new ExportTicketsBean
        {
            ContestReport = contestReport,
            LotteryTicketsFilter = new BLLotteryTicketsFilter(contestReport.Guid),
            Save = Save
        };
    }

    public void Call()
    {
        DateTimeRangeViewModel dateTimeRangeViewModel = new(TimeZoneManager.Instance, new Messenger());
        // The date range editor starts from the filter's issue date, so the form opens showing
        // that range.
        dateTimeRangeViewModel.SetDateTimeRange(bean.LotteryTicketsFilter.IssueDate);

        ExportTicketsForm exportTicketsForm = new(dateTimeRangeViewModel, bean);
        exportTicketsForm.Show();
    }

    private void Save()
    {
        BLRequestedReportWizard blRequestedReportWizard = new(bean.LotteryTicketsFilter, server);
        SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_REQUESTED_REPORT, server, new object[1]{blRequestedReportWizard.CreateTransport()}, typeof(BLRequestedReport), SavingCompleted);
    }

    private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
        // OnSave is optional; when set, it receives the server call's IsLoaded flag.
        bean.OnSave?.Invoke(eventArgs.IsLoaded);
    }
}
