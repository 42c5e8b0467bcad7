/*
 * Builds the summary view model for a Chinese poker hand. The base class sets up the tournament or
 * table commands. This class adds an IsMatch flag and a two-line HTML-style description split by a
 * br tag. The first line holds the table, game, point score and currency. The second holds the
 * hand number and the local start and end times. Tournament hands also get the tourney type, the
 * tourney name and the level.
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
    internal class ChinesePokerSummaryViewModel : SummaryViewModel
    {
        private bool isMatch;

        public ChinesePokerSummaryViewModel(ChinesePokerHand hand, bool isMatch, SessionContext context, OpenSettingService openSettingService,
            OpenExplorerService explorerService) : base(hand, context, openSettingService, explorerService)
        {
            // The description is built from the isMatch argument once, in the constructor. Setting
            // IsMatch later does not rebuild it.
            this.Description = BuildDescription(hand, isMatch, context);
            this.IsMatch = isMatch;
        }

        public bool IsMatch
        {
            get => this.isMatch;
            set => this.SetPropertyValue(ref this.isMatch, value);
        }

        private static string BuildDescription(ChinesePokerHand hand, bool isMatch, SessionContext context)
        {
            // The format gives group separators and at most two decimals, so 1234.5 becomes
            // 1,234.5 and 10 becomes 10 under a comma-grouping culture.
            var stakeAndPoint = hand.PointScore.ToString("#,0.##");
            var currency = context.SessionData.GetWalletCurrencyCode(hand.Game.Wallet);
            // A match shows only its match number, such as #12. A single hand adds its own number,
            // such as #12-3.
            var number = isMatch
                ? $"#{hand.MatchNumber}"
                : $"#{hand.MatchNumber}-{hand.Number}";
            var startDateLocal = TimeZoneManager.Instance.GetLocal(hand.StartDate);
            var endDateLocal = TimeZoneManager.Instance.GetLocal(hand.EndDate);
            // The start time gets the full date and time, and the end time only the time, so a
            // hand that crosses midnight shows no end date.
            var date = $"{startDateLocal:dd.MM.yyyy HH:mm:ss} {'–'} {endDateLocal:HH:mm:ss}";

            if (hand.TournamentId == null)
            {
                return $"<b>{hand.TableName}</b> {hand.Game.Caption} [{stakeAndPoint}] {currency}" +
                       $"<br><b>{number}</b> {date}";
            }

            var tourneyTypeEnumConverter = new TourneyTypeEnumConverter(context.SessionData.Constants.TourneyTypes);
            var guidDictionary = context.Dictionaries.GetDictionary("DYID_TOURNEY_TYPE");
            // The converted dictionary maps hand.TournamentType to a display name, which is
            // lowercased to sit inside the sentence.
            var tourneyType = tourneyTypeEnumConverter.ConvertDictionary(guidDictionary)[hand.TournamentType].ToLower();

            return $"<b>{hand.TableName}</b> of {tourneyType} {hand.TournamentName} {hand.Game.Caption} {currency}" +
                   $"<br>" +
                   $"<b>{number}</b> level {hand.Level} [{stakeAndPoint}] {date}";
        }
    }
}
