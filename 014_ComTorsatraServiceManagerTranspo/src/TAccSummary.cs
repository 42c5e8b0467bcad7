/*
 * Summary record with no behavior: TMoney amounts, long counts and a single TDecimal. Some fields
 * are running totals and others are figures for a selected time span.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccSummary : TIdentifiableTransportObject
    {
        public TMoney agentBalance;

        public TMoney botStrategyBalance;

        public TMoney casinoBalance;

        public TMoney chargebackFeesFromUsers;

        public TMoney cumulativeBbjAmount;

        public TMoney cumulativeCasinoJackpotsAmount;

        public TMoney cumulativeContestJpAmount;

        public TMoney cumulativeGameBanksAmount;

        public TMoney depositFeesFromUsers;

        public TMoney goldJackpotAmount;

        public TMoney lockedBonuses;

        /// <summary>
        /// Fields whose names end in ForSelectedTime or ForSelTime hold figures for the chosen
        /// span; the others, such as totalPlayers, carry no span in their names.
        /// </summary>
        public long numberOfFirstLoginsForSelectedTime;

        /// <summary>
        /// Count of first transfers, matching the
        /// sumOfFirstTransfersFromRemoteSystemForSelectedTime sum below.
        /// </summary>
        public long numberOfFirstTransfersFromRemoteSystemForSelectedTime;

        public long numberOfNewCustomersWhoMadePurchasesForSelTime;

        public long numberOfRegistrationsForSelTime;

        public TMoney payableToAgents;

        public TMoney payableToWebmasters;

        /// <summary>
        /// The only TDecimal field; every other amount here is TMoney.
        /// </summary>
        public TDecimal sumOfFirstTransfersFromRemoteSystemForSelectedTime;

        public long totalAgents;

        public TMoney totalApprovedCashoutsForSelTime;

        public TMoney totalCanceledCashoutsForSelTime;

        public TMoney totalChargeBacksForSelTime;

        /// <summary>
        /// Has no span suffix, unlike totalChargeBacksForSelTime above.
        /// </summary>
        public TMoney totalChargebacks;

        public TMoney totalInitiatedCashoutsForSelTime;

        public TMoney totalPendingCashouts;

        public long totalPlayers;

        public TMoney totalPlayersBalance;

        public long totalPurchaseTransactions;

        public TMoney totalPurchases;

        public TMoney totalPurchasesForSelTime;

        public TMoney totalTransfersAgentToAgent;

        public TMoney totalTransfersAgentToPlayer;

        public long totalWebmasters;

        public TMoney totalWithdrawals;

        public long totalWithdrawalsTransactions;

        public TMoney withdrawalFeesFromUsers;
    }
}
