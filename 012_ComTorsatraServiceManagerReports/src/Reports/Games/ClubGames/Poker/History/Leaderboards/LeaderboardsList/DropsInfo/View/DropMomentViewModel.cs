/*
 * Builds one chart point per drop moment, spreading the moments that share a piece evenly across
 * that piece's slice of the period.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View {
  internal class DropMomentViewModel : BaseViewModel {
    public DropMomentViewModel(DateTime moment, DropStatus status) {
      Moment = moment;
      Value = 1;
      Status = status;
    }

    public DateTime Moment { get; }

    public int Value { get; }

    public DropStatus Status { get; }

    public static ObservableCollection<DropMomentViewModel> CreateMoments(DropsView view) {
      var dropMoments = new List<DropMomentViewModel>();
      var pieceGroups = view.Moments.GroupBy(drop => drop.Piece).ToList();
      // Splits the period into Pieces equal slices measured in ticks, so Pieces must be non-zero;
      // each group's Key is used as a zero-based slice index. Example: a 10 hour period with 5
      // pieces gives 2 hour slices. Three moments in piece 3 give tickCount 4 and 30 minute
      // spacing, so they fall at 6h30, 7h and 7h30 after PeriodStart.
      var pieceLength = (view.PeriodFinish - view.PeriodStart).Ticks / view.Pieces;
      foreach (var pieceGroup in pieceGroups) {
        var tickCount = pieceGroup.Count() + 1;
        var tickOffset = pieceLength / tickCount;
        for (var i = 1; i < tickCount; i++) {
          var momentOffset = new TimeSpan(pieceLength * pieceGroup.Key + tickOffset * i);
          dropMoments.Add(new DropMomentViewModel(view.PeriodStart + momentOffset, pieceGroup.ElementAt(i - 1).Status));
        }
      }
      return new ObservableCollection<DropMomentViewModel>(dropMoments);
    }
  }
}
