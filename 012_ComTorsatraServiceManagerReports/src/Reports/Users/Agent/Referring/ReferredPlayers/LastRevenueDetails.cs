/*
 * Immutable holder for a player's most recent revenue: the deposit amount, the deposit id, and a
 * revenue date that may be absent.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class LastRevenueDetails
    {
        public LastRevenueDetails(Money depositAmount, BLBaseGUID depositId, DateTime? lastRevenueDate)
        {
            DepositAmount = depositAmount;
            DepositId = depositId;
            LastRevenueDate = lastRevenueDate;
        }

        public Money DepositAmount { get; }
        public BLBaseGUID DepositId { get; }
        /// <summary>
        /// Nullable because the transport date is converted with the nullable converter.
        /// </summary>
        public DateTime? LastRevenueDate { get; }
    }
}
