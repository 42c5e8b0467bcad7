/*
 * Row model for one drop-history grid line: it copies the date, player count and a missed flag
 * from a DropHistory, takes its row number from the caller and formats the prizes as text.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View {
  internal class DropHistoryViewModel : BaseViewModel {
    public DropHistoryViewModel(DropHistory history, int number, ContestTotalPaidFormatter contestTotalPaidFormatter) {
      Number = number;
      Date = history.Date;
      IsMissed = history.Status == DropStatus.Missed;
      Players = history.Players;
      // Prizes stays null when the history entry has none, so the row shows no prize text.
      if (history.Prizes != null) {
        Prizes = contestTotalPaidFormatter.Format(history.Prizes);
      }
    }

    public int Number { get; }

    public DateTime Date { get; }

    public bool IsMissed { get; }

    public int Players { get; }

    public string Prizes { get; }
  }
}
