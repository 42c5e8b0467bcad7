/*
 * Builds the shared part of a promotion payout report from a transport payout message. It copies
 * the prize count and promotion name, and turns each overall-expense row into a report row through
 * a switch on the row's runtime type. Derived detail classes call the protected constructor. They
 * can also call GetPromoBonusCounters to convert counter rows, and those rows may carry nested
 * detail tables built by PromotionDetailsTableFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    internal class BasePromotionPayoutDetails
    {
        /// <summary>
        /// Protected, so only derived classes can build this. The server selects the dictionaries
        /// and is passed on to the expense rows that need per-server data.
        /// </summary>
        protected BasePromotionPayoutDetails(TAbstractPromotionPayoutDetails promotionPayoutDetails, IServer server)
        {
            ServerDictionaries = AllDictionaries.Instance.GetDictionaries(server);

            PrizesCount = promotionPayoutDetails.prizesCount;

            // A missing expense block becomes an empty list, so callers can enumerate
            // PromoBonusOverallExpenses without a null check. Converted rows keep their order from
            // the message.
            if (promotionPayoutDetails.promoBonusOverallExpenses != null)
                PromoBonusOverallExpenses = promotionPayoutDetails.promoBonusOverallExpenses.rows.Select(row => GetPromoBonusOverallExpenseRow(row, server)).ToList();
            else
                PromoBonusOverallExpenses = new List<IPromoBonusOverallExpenseRow>();

            PromotionName = promotionPayoutDetails.promotionName;
        }

        /// <summary>
        /// Converts each counter row through PromoBonusCounterRow, keeping message order. A null
        /// counters object gives an empty list, not null, so derived classes can expose the result
        /// directly.
        /// </summary>
        protected static IReadOnlyList<PromoBonusCounterRow> GetPromoBonusCounters(TPromoBonusCounters promoBonusCounters, IServer server)
        {
            if (promoBonusCounters != null)
            {
                return promoBonusCounters.promoBonusCounterRows.Select(promoBonusCounterRow => new PromoBonusCounterRow(promoBonusCounterRow, server)).ToList();
            }

            return new List<PromoBonusCounterRow>();
        }

        protected ServerDictionaries ServerDictionaries { get; }
        protected BLConstants Constants { get; }

        public long PrizesCount { get; }
        public IReadOnlyList<IPromoBonusOverallExpenseRow> PromoBonusOverallExpenses { get; }
        public string PromotionName { get; }

        /// <summary>
        /// Maps each transport expense subtype to its report class by runtime type. Money rows also
        /// get the server so they can read wallet constants, and the two ticket rows get it so they
        /// can resolve tournament captions. Any other subtype throws ArgumentOutOfRangeException,
        /// which aborts the whole constructor. A new transport subtype therefore needs its own case
        /// here.
        /// </summary>
        private static IPromoBonusOverallExpenseRow GetPromoBonusOverallExpenseRow(TAbstractPromoBonusOverallExpenseRow tPromoBonusOverallExpenseRow, IServer server)
        {
            switch (tPromoBonusOverallExpenseRow)
            {
                case TExcludeFromGroupOverallExpense excludeFromGroupOverallExpense:
                    return new ExcludeFromGroupOverallExpense(excludeFromGroupOverallExpense);

                case TIncludeToGroupRowOverallExpense includeToGroupRowOverallExpense:
                    return new IncludeToGroupRowOverallExpense(includeToGroupRowOverallExpense);

                case TMoneyOverallExpense moneyOverallExpense:
                    return new MoneyOverallExpense(moneyOverallExpense, server);

                case TOfflinePrizeOverallExpense offlinePrizeOverallExpense:
                    return new OfflinePrizeOverallExpense(offlinePrizeOverallExpense);

                case TRandomPrizeOverallExpense randomPrizeOverallExpense:
                    return new RandomPrizeOverallExpense(randomPrizeOverallExpense);

                case TTicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense:
                    return new TicketToSpecificTournamentOverallExpense(ticketToSpecificTournamentOverallExpense, server);

                case TTicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense:
                    return new TicketToTournamentSettingsOverallExpense(ticketToTournamentSettingsOverallExpense, server);

                case TUpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense:
                    return new UpgradeCpLevelOverallExpense(upgradeCpLevelOverallExpense);

                default:
                    throw new ArgumentOutOfRangeException(nameof(tPromoBonusOverallExpenseRow));
            }
        }
    }
}
