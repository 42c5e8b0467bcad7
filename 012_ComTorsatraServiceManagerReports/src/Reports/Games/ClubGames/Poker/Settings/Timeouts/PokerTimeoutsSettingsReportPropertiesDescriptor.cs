/*
 * Turns a BLPokerTimeoutsSettings object into report-ready HTML text, one formatted entry per
 * settings property. Configure registers every property through the base descriptor's fluent
 * chain: a value formatter, then AsHtml, and for some properties a description formatter followed
 * by AsValueDescriptionHtml. The seconds and bool helpers share one chain for the many same-shaped
 * properties. Most formatters route values through FormatValue, which bolds the value before
 * placing it in a text template. Null values are mostly read through GetValueOrDefault, so they
 * show as zero or disabled.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class PokerTimeoutsSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPokerTimeoutsSettings>
    {
        /// <summary>
        /// The {0} placeholder receives the value already wrapped in bold tags by FormatValue, so
        /// only the number is bold and the unit is not.
        /// </summary>
        private const string SECONDS = "{0} sec";
        private const string MINUTES = "{0} min";

        public override void Configure()
        {
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.TimeToBuyChips);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.TimeToPostStraddle);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.TimeToShowMuckPocketCards);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.TimeoutToShowCanceledTournaments);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.DelayBeforeStartingFirstHand);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.DelayBetweenHands);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.DelayAfterBettingRound);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.DelayAfterBettingRoundWhenAllGoAllIn);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ShowWinnerCombination);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ShowBbjAnimation);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ShowKoAnimation);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ShowBountyJpAnimation);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ChineseDelayBetweenRounds);
            WithSecondsProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ChineseShowWinnerCombination);
            WithBoolProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.RematchHuSng);
            WithBoolProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.PlaySameSng);
            // This property is an int? rather than a TimeSpan?, so it cannot use
            // WithSecondsProperty and gets its own formatter that writes the plain number into the
            // seconds template.
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.TimeToAcceptRejectRematch)
                .HasValueFormatter(FormatTimeToAcceptRejectRematch);
            // Both the value and its description are marked as HTML because both formatters emit
            // bold tags.
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.UnregisterLoggedOutPlayersFromSng)
                .HasValueFormatter(FormatUnregisterLoggedOutPlayersFromSng)
                .AsHtml().HasValueDescriptionFormatter(FormatUnregisterLoggedOutPlayersFromSngDescription)
                .AsValueDescriptionHtml();
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.BuyInLimitPeriod)
                .HasValueFormatter(FormatMinutes).AsHtml();
            // The property value is a tuple of an inactivity timeout and a hand count, and both
            // formatters unpack it.
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.KickInactivePlayersFromTable)
                .HasValueFormatter(FormatKickInactivePlayersFromTable)
                .AsHtml().HasValueDescriptionFormatter(FormatKickInactivePlayersFromTableDescription)
                .AsValueDescriptionHtml();
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.KickInactivePlayersFromBoost)
                .HasValueFormatter(FormatKickFromBoost)
                .AsHtml()
                .HasValueDescriptionFormatter(FormatKickFromBoostDescription)
                .AsValueDescriptionHtml();
            // This formatter also takes the whole settings object, which it needs for its server
            // dictionaries.
            WithProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.Notification)
                .HasValueFormatter(GetNotificationSettingsString)
                .AsHtml();
            WithBoolProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.BustedNonKoAnimation);
            WithBoolProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.BustedKoAnimation);
            WithBoolProperty(pokerTimeoutsSettings => pokerTimeoutsSettings.ShowBombPotAnimation);
        }


        /// <summary>
        /// Every TimeSpan? property registered here is shown in seconds with bold HTML.
        /// </summary>
        private void WithSecondsProperty(System.Linq.Expressions.Expression<Func<BLPokerTimeoutsSettings, TimeSpan?>> expression)
        {
            WithProperty(expression).HasValueFormatter(FormatSeconds).AsHtml();
        }

        /// <summary>
        /// Two overloads are needed because expressions returning bool and bool? are different
        /// types; each picks the matching FormatBool overload.
        /// </summary>
        private void WithBoolProperty(System.Linq.Expressions.Expression<Func<BLPokerTimeoutsSettings, bool>> expression)
        {
            WithProperty(expression).HasValueFormatter(FormatBool).AsHtml();
        }

        private void WithBoolProperty(System.Linq.Expressions.Expression<Func<BLPokerTimeoutsSettings, bool?>> expression)
        {
            WithProperty(expression).HasValueFormatter(FormatBool).AsHtml();
        }

        /// <summary>
        /// Interpolating the value into bold tags happens before string.Format, e.g.
        /// FormatValue(SECONDS, 30) gives "&lt;b&gt;30&lt;/b&gt; sec"; a null value gives
        /// "&lt;b&gt;&lt;/b&gt;".
        /// </summary>
        private static string FormatValue(string format, object value)
        {
            var valueToFormat = $"<b>{value}</b>";
            return string.Format(format, valueToFormat);
        }

        private static string FormatMinutes(TimeSpan? milliseconds)
        {
            // A null TimeSpan becomes TimeSpan.Zero before conversion to minutes.
            return FormatValue(MINUTES, milliseconds.GetValueOrDefault().ToTotalMinutes());
        }

        private static string FormatSeconds(TimeSpan? milliseconds)
        {
            // TotalSeconds is a double, so fractions stay visible: 1.5 seconds renders as
            // "<b>1.5</b> sec" in the current culture's number format.
            return FormatValue(SECONDS, milliseconds.GetValueOrDefault().TotalSeconds);
        }

        private static string FormatBool(bool? value)
        {
            // A null flag is shown as disabled.
            return FormatBool(value.GetValueOrDefault());
        }

        private static string FormatBool(bool value)
        {
            return $"<b>{(value ? Resources.ENABLED : Resources.DISABLED)}</b>";
        }

        private static string FormatTimeToAcceptRejectRematch(int? timeToAcceptRejectRematch)
        {
            // The value is passed as-is, without GetValueOrDefault, so null renders as empty bold
            // tags.
            return FormatValue(SECONDS, timeToAcceptRejectRematch);
        }

        private static string FormatUnregisterLoggedOutPlayersFromSng(int? unregisterLoggedOutPlayersFromSng)
        {
            // Zero and null both count as disabled; 15 gives "Unregister logged out players from
            // sng after <b>15</b> min".
            return unregisterLoggedOutPlayersFromSng.GetValueOrDefault() != 0
                ? $"Unregister logged out players from sng after {FormatValue(MINUTES, unregisterLoggedOutPlayersFromSng)}"
                : "Unregister logged out players from SnG is disabled";
        }

        private static string FormatUnregisterLoggedOutPlayersFromSngDescription(int? unregisterLoggedOutPlayersFromSng)
        {
            // When disabled the description is an empty string, not null.
            return unregisterLoggedOutPlayersFromSng.GetValueOrDefault() != 0
                ? $"Player will be unregistered from sng after {FormatValue("{0}", unregisterLoggedOutPlayersFromSng)} min in offline"
                : string.Empty;
        }

        private static string FormatKickInactivePlayersFromTable((TimeSpan? Timeout, int? NumHands) kickFromTable)
        {
            var (timeout, numHands) = kickFromTable;
            // The entry counts as disabled only when both the timeout and the hand count are zero
            // or null; if either is set, both parts are printed.
            if (timeout.GetValueOrDefault() == TimeSpan.Zero && numHands.GetValueOrDefault() == 0) return "Kick inactive players from table is disabled";
            return $"Kick inactive players from table after {FormatMinutes(timeout)} or {FormatValue("{0} hands", numHands)}";
        }

        private static string FormatKickInactivePlayersFromTableDescription((TimeSpan? Timeout, int? NumHands) kickFromTable)
        {
            var (timeout, numHands) = kickFromTable;
            // This description returns null when disabled, unlike the SnG description, which
            // returns an empty string.
            if (timeout.GetValueOrDefault() == TimeSpan.Zero && numHands.GetValueOrDefault() == 0) return null;
            var limitedTimeout = timeout.GetValueOrDefault().ToTotalMinutes();
            // The tooltip resource gets the bolded minutes as its first argument and the bolded
            // hand count as its second.
            return string.Format(Resources.KICK_INACTIVE_SETTINGS_TOOLTIP, FormatValue("{0}", limitedTimeout), FormatValue("{0}", numHands));
        }

        private static string FormatKickFromBoost(int? kickAfterMinutes)
        {
            return kickAfterMinutes.GetValueOrDefault() == 0
                ? "Kick inactive players from boost is disabled"
                : string.Format(Resources.KICK_INACTIVE_SETTINGS_BOOST, FormatValue("{0}", kickAfterMinutes));
        }

        private static string FormatKickFromBoostDescription(int? kickAfterMinutes)
        {
            // The disabled case repeats the value text instead of leaving the description empty.
            return kickAfterMinutes.GetValueOrDefault() == 0
                ? "Kick inactive players from boost is disabled"
                : string.Format(Resources.KICK_INACTIVE_SETTINGS_BOOST_TOOLTIP, FormatValue("{0}", kickAfterMinutes));
        }

        private static string GetNotificationSettingsString(BLTicketExpirationReminderConfig config, BLPokerTimeoutsSettings context)
        {
            // A missing config yields null, while a config without a period type is shown as
            // disabled.
            if (config == null) return null;

            if (config.PeriodType is null) return $"<b>{"disabled"}</b>";

            var dict = context.ServerDictionaries.GetDictionary("DYID_TICKET_EXPIRATION_REMINDER_PERIOD");
            var state = $"<b>{"enabled"}</b>";
            // The cast selects the IReadOnlyDictionary indexer, which looks up the period's
            // display name by its GUID; a key missing from the dictionary throws.
            var periodType = ((IReadOnlyDictionary<BLBaseGUID, string>)dict)[config.PeriodType];
            var timeBefore = $"<b>{$"{config.Period} {periodType}"}</b>";
            // For Period 3 and a period name such as days, this gives "<b>enabled</b> and will be
            // sent <b>3 days</b> before expiration".
            return $"{state} and will be sent {timeBefore} before expiration";
        }
    }
}
