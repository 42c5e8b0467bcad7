/*
 * Holds one contest's drop information as plain data: contest identity, dates and status, the
 * jackpot, drop counts by status, the period split into pieces, and two lists of drop history and
 * drop moments. Both lists are private and can only be replaced as a whole, through SetHistory and
 * SetMoments. Callers read them through read-only wrappers.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo {
  internal class DropsView {
    private readonly List<DropHistory> history;
    private readonly List<DropMoment> moments;

    public DropsView() {
      history = new List<DropHistory>();
      moments = new List<DropMoment>();
    }

    public bool ActiveJackpot { get; set; }

    public DateTime ContestFinish { get; set; }

    public BLBaseGUID ContestId { get; set; }

    public string ContestName { get; set; }

    public DateTime ContestStart { get; set; }

    public ContestStatus ContestStatus { get; set; }

    public string ContestStatusName { get; set; }

    /// <summary>
    /// Each read wraps the same live list, so a wrapper taken earlier also shows whatever a later
    /// SetHistory puts in.
    /// </summary>
    public IReadOnlyList<DropHistory> History { get => history.AsReadOnly(); }

    public Money? JackpotAmount { get; set; }

    public int LeftDrops { get; set; }

    public int MissedDrops { get; set; }

    public IReadOnlyList<DropMoment> Moments { get => moments.AsReadOnly(); }

    public int PaidDrops { get; set; }

    public DateTime PeriodFinish { get; set; }

    public DateTime PeriodStart { get; set; }

    public int Pieces { get; set; }

    public ContestSchedule ContestSchedule { get; set; }

    public int SettingsDropsNumber { get; set; }

    public void SetHistory(IReadOnlyList<DropHistory> history) {
      if (history == null) {
        throw new ArgumentNullException(nameof(history));
      }
      // Clearing before adding replaces the entries instead of appending to them; an empty
      // argument empties the history, while null is rejected above.
      this.history.Clear();
      this.history.AddRange(history);
    }

    public void SetMoments(IReadOnlyList<DropMoment> moments) {
      if (moments == null) {
        throw new ArgumentNullException(nameof(moments));
      }
      this.moments.Clear();
      this.moments.AddRange(moments);
    }
  }
}
