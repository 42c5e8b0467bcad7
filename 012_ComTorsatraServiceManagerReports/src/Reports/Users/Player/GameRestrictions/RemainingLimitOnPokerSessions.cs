/*
 * Read-only snapshot of a poker-session limit for `IRemainingLimit`: a loss window with the amount
 * still left and its finish date, a cooldown window with its finish date, and a deleting flag. The
 * constructor sets every value once.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class RemainingLimitOnPokerSessions : IRemainingLimit
    {
        /// <summary>
        /// Both finish dates are non-nullable, so callers must pass a date even when the matching
        /// period flag is false.
        /// </summary>
        public RemainingLimitOnPokerSessions(
            bool isLossPeriod,
            Money lossAmountLeft,
            DateTime lossPeriodFinishDate,
            bool isCooldownPeriod,
            DateTime cooldownFinishDate,
            bool deleting)
        {
            IsLossPeriod = isLossPeriod;
            LossAmountLeft = lossAmountLeft;
            LossPeriodFinishDate = lossPeriodFinishDate;
            IsCooldownPeriod = isCooldownPeriod;
            CooldownFinishDate = cooldownFinishDate;
            Deleting = deleting;
        }

        public bool IsLossPeriod { get; }
        public Money LossAmountLeft { get; }
        public DateTime LossPeriodFinishDate { get; }
        public bool IsCooldownPeriod { get; }
        public DateTime CooldownFinishDate { get; }
        public bool Deleting { get; }
    }
}
