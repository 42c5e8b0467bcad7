/*
 * Holds a chips amount and an optional pending date for `IRemainingLimit`; both values are set
 * once by the constructor and exposed read-only.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class RemainingLimit : IRemainingLimit
    {
        public RemainingLimit(Money chipsStats, DateTime? pendingSetOnDate)
        {
            ChipsStats = chipsStats;
            PendingSetOnDate = pendingSetOnDate;
        }

        public Money ChipsStats { get; }
        public DateTime? PendingSetOnDate { get; }
    }
}
