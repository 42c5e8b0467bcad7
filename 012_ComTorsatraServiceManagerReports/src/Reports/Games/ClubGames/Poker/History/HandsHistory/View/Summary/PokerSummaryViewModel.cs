/*
 * Builds the summary view model for a regular poker hand. The base class handles the settings and
 * explorer commands. This class adds a description, house revenue values and the format provider
 * the view uses to show money. It also keeps the ConvertToBb choice in step with the shared
 * HandHistoryWindowConfig: the choice is read from the config on construction and written back on
 * every change.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    internal class PokerSummaryViewModel : SummaryViewModel
    {
        public PokerSummaryViewModel(PokerHand hand, SessionContext context, OpenSettingService openSettingService, OpenExplorerService explorerService)
            : base(hand, context, openSettingService, explorerService)
        {
            this.Description = BuildDescription(hand, context);
            // This goes through the base setter. If the config value differs from the false
            // default, OnConvertToBbChanged runs and writes the same value back to the config.
            this.ConvertToBb = HandHistoryWindowConfig.Instance.ConvertToBb;
            this.FormatProvider = context.SessionData.ServerFormatProvider;
            // A null revenue is shown as Money.ZERO. HasHouseAiCRevenue records whether a value
            // was present at all, so zero and absent stay apart.
            this.HouseAiCRevenue = hand.HouseAiCRevenue ?? Money.ZERO;
            this.HasHouseAiCRevenue = hand.HouseAiCRevenue != null;
        }

        public Money HouseAiCRevenue { get; }

        public bool HasHouseAiCRevenue { get; }

        public IFormatProvider FormatProvider { get; }

        private static string BuildDescription(PokerHand hand, SessionContext context)
        {
            var from = hand.Stake.From;
            var to = hand.Stake.To;
            var ante = hand.Ante;

            // From is shown only when it is positive and not null. From 1 to 2 gives [1/2], while
            // a null or zero from with to 2 gives [2].
            var stakeAndAnte = (from > decimal.Zero && from != null) ?
                $"[{from:#,0.##}/{to:#,0.##}]" :
                $"[{to:#,0.##}]";

            // A positive ante is appended, so [1/2] with ante 0.5 becomes [1/2]-[0.5]. A zero ante
            // adds nothing.
            if (ante > decimal.Zero)
                stakeAndAnte += $"-[{ante:#,0.##}]";

            var currency = context.SessionData.GetWalletCurrencyCode(hand.Game.Wallet);
            // Poker shows only the hand number here, with no match prefix.
            var number = $"#{hand.Number}";
            var startDateLocal = TimeZoneManager.Instance.GetLocal(hand.StartDate);
            var endDateLocal = TimeZoneManager.Instance.GetLocal(hand.EndDate);
            var date = $"{startDateLocal:dd.MM.yyyy HH:mm:ss} {'–'} {endDateLocal:HH:mm:ss}";

            if (hand.TournamentId == null)
            {
                return $"<b>{hand.TableName}</b> {hand.Game.Caption} {stakeAndAnte} {currency}" +
                       $"<br><b>{number}</b> {date}";
            }

            var tourneyTypeEnumConverter = new TourneyTypeEnumConverter(context.SessionData.Constants.TourneyTypes);
            var guidDictionary = context.Dictionaries.GetDictionary("DYID_TOURNEY_TYPE");
            var tourneyType = tourneyTypeEnumConverter.ConvertDictionary(guidDictionary)[hand.TournamentType].ToLower();

            // Unlike the cash-table line, the tournament name is bold here, and the stake moves to
            // the second line after the level.
            return $"<b>{hand.TableName}</b> of {tourneyType} <b>{hand.TournamentName}</b> {hand.Game.Caption} {currency}" +
                   $"<br>" +
                   $"<b>{number}</b> level {hand.Level} {stakeAndAnte} {date}";
        }

        /// <summary>
        /// Each real change is stored in the shared config, which the next PokerSummaryViewModel
        /// reads in its constructor.
        /// </summary>
        protected override void OnConvertToBbChanged()
        {
            HandHistoryWindowConfig.Instance.ConvertToBb = this.ConvertToBb;
        }
    }
}
