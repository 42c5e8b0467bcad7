/*
 * Two immutable implementations of ICurrentLimit, set once in their constructors. One holds a chip
 * or time limit for generic restrictions, and one holds loss amount, loss period and cooldown
 * period for poker-session limits. The report formatter tells them apart by concrete type.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class CurrentLimit : ICurrentLimit
    {
        #region Constructors

        /// <summary>
        /// A null timeLimit means no time limit. The formatter also uses it for exclusion types to
        /// choose between "Permanent" and a day count.
        /// </summary>
        public CurrentLimit( Money chipsLimit, bool pendingDeletion, TimeSpan? timeLimit )
        {
            this.ChipsLimit = chipsLimit;
            this.PendingDeletion = pendingDeletion;
            this.TimeLimit = timeLimit;
        }

        #endregion

        #region ICurrentLimit Members

        public Money ChipsLimit { get; }
        public bool PendingDeletion { get; }
        public TimeSpan? TimeLimit { get; }

        #endregion
    }

    internal class CurrentLimitOnPokerSessions : ICurrentLimit
    {
        #region Constructors

        /// <summary>
        /// Any of the three may be null; a null lossAmount makes the formatter show no limit at
        /// all.
        /// </summary>
        public CurrentLimitOnPokerSessions( Money? lossAmount, long? lossPeriod, long? cooldownPeriod )
        {
            this.LossAmount = lossAmount;
            this.LossPeriod = lossPeriod;
            this.CooldownPeriod = cooldownPeriod;
        }

        #endregion

        #region ICurrentLimit Members

        public Money? LossAmount { get; }
        public long? LossPeriod { get; }
        public long? CooldownPeriod { get; }

        #endregion
    }
}
