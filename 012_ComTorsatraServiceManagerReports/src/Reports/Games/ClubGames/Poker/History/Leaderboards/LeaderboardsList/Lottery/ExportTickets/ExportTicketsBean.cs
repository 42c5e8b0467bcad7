/*
 * Holds the state shared by the export logic and its form: the contest, its ticket filter, the
 * Save callback to run and an optional OnSave result callback.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery.ExportTickets;

internal class ExportTicketsBean
{
    public ContestReport ContestReport { get; set; }
    public BLLotteryTicketsFilter LotteryTicketsFilter { get; set; }

    public Action<bool> OnSave;
    public Action Save;
}
