/*
 * Formats a PokerActionTimeouts value as report text, choosing fields by the context's
 * GameMetaType. For Poker, the non-zero action timeout and time banks are joined by " / ", each
 * with an "s" suffix, and there is no description. For ChinesePoker, labelled street and fantasy
 * timeouts come first, and the description lists long-form labels one per line. Zero timeouts are
 * skipped, and an all-zero set yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class PokerActionTimeoutsReportPropertyDescriptor : ReportPropertyDescriptor<PokerActionTimeouts, PokerBoostPoolsReport>
    {
        public PokerActionTimeoutsReportPropertyDescriptor()
        {
            // Example for Poker with a 30s action timeout, a 60s initial bank and a zero
            // additional bank: the list is ["30","60"] and the text is "30s / 60s".
            this.HasValueFormatter((actionTimeouts, context) =>
            {
                IReadOnlyList<string> actionTimeoutsList;
                switch (context.GameMetaType)
                {
                    case GameMetaType.Poker:
                        actionTimeoutsList = GetPokerActionTimeouts(actionTimeouts.ActionTimeout, actionTimeouts.InitialTimeBank, actionTimeouts.AdditionalTimeBank);
                        break;

                    case GameMetaType.ChinesePoker:
                        actionTimeoutsList = GetChinesePokerActionTimeouts(actionTimeouts.FirstStreetTimeout, actionTimeouts.NextStreetTimeout, actionTimeouts.FantasyTimeout, actionTimeouts.InitialTimeBank, actionTimeouts.AdditionalTimeBank);
                        break;

                    default:
                        // Any game type other than the two poker kinds throws. nameof yields only
                        // the last identifier, so the parameter name reported is "GameMetaType".
                        throw new ArgumentOutOfRangeException(nameof(context.GameMetaType));
                }

                return FormatActionTimeouts(actionTimeoutsList, " / ");
            });

            HasValueDescriptionFormatter((actionTimeouts, context) =>
            {
                switch (context.GameMetaType)
                {
                    case GameMetaType.Poker:
                        // Poker gets no description at all.
                        return null;

                    case GameMetaType.ChinesePoker:
                        var chinesePokerActionTimeoutDescriptions = GetChinesePokerActionTimeoutDescriptions(actionTimeouts.FirstStreetTimeout, actionTimeouts.NextStreetTimeout, actionTimeouts.FantasyTimeout);
                        // CRLF puts each labelled timeout on its own line. When all three timeouts
                        // are zero, the result is null.
                        return FormatActionTimeouts(chinesePokerActionTimeoutDescriptions, "\r\n");

                    default:
                        throw new ArgumentOutOfRangeException(nameof(context.GameMetaType));
                }
            });
        }

        private static string FormatActionTimeouts(IReadOnlyList<string> actionTimeoutsList, string separator)
        {
            // An empty list returns null rather than an empty string.
            if (!actionTimeoutsList.Any())
            {
                return null;
            }

            // The "s" suffix goes on every item, including labelled ones, so "1st:20" becomes
            // "1st:20s".
            return string.Join(separator, actionTimeoutsList.Select(item => item + "s"));
        }

        private static IReadOnlyList<string> GetPokerActionTimeouts(TimeSpan actionTimeout, TimeSpan initialTimeBank, TimeSpan additionalTimeBank)
        {
            var timeouts = new List<double>();
            if (actionTimeout != TimeSpan.Zero)
            {
                timeouts.Add(actionTimeout.TotalSeconds);
            }

            if (initialTimeBank != TimeSpan.Zero)
            {
                timeouts.Add(initialTimeBank.TotalSeconds);
            }

            if (additionalTimeBank != TimeSpan.Zero)
            {
                timeouts.Add(additionalTimeBank.TotalSeconds);
            }

            // TotalSeconds is a double, so fractional values print as, for example, "12.5".
            // InvariantCulture keeps the dot as the decimal separator.
            return timeouts.Select(timeout => timeout.ToString(CultureInfo.InvariantCulture)).ToList();
        }

        private static IReadOnlyList<string> GetChinesePokerActionTimeouts(TimeSpan firstStreetTimeout, TimeSpan nextStreetTimeout, TimeSpan fantasyTimeout, TimeSpan initialTimeBank, TimeSpan additionalTimeBank)
        {
            var timeouts = new List<string>();
            if (firstStreetTimeout != TimeSpan.Zero)
            {
                // Example: first street 20s, next street 15s, fantasy 0, banks 60 and 0 give
                // ["1st:20","N:15","60"], which is formatted as "1st:20s / N:15s / 60s".
                timeouts.Add($"1st:{firstStreetTimeout.TotalSeconds}");
            }

            if (nextStreetTimeout != TimeSpan.Zero)
            {
                timeouts.Add($"N:{nextStreetTimeout.TotalSeconds}");
            }

            if (fantasyTimeout != TimeSpan.Zero)
            {
                timeouts.Add($"F:{fantasyTimeout.TotalSeconds}");
            }

            if (initialTimeBank != TimeSpan.Zero)
            {
                timeouts.Add(initialTimeBank.TotalSeconds.ToString(CultureInfo.InvariantCulture));
            }

            if (additionalTimeBank != TimeSpan.Zero)
            {
                timeouts.Add(additionalTimeBank.TotalSeconds.ToString(CultureInfo.InvariantCulture));
            }

            return timeouts;
        }

        private static IReadOnlyList<string> GetChinesePokerActionTimeoutDescriptions(TimeSpan firstStreetTimeout, TimeSpan nextStreetTimeout, TimeSpan fantasyTimeout)
        {
            var timeouts = new List<string>();
            if (firstStreetTimeout != TimeSpan.Zero)
            {
                // Spelled-out labels used only for the description; the time banks are left out
                // here.
                timeouts.Add($"1st street timeout:{firstStreetTimeout.TotalSeconds}");
            }

            if (nextStreetTimeout != TimeSpan.Zero)
            {
                timeouts.Add($"Next street timeout:{nextStreetTimeout.TotalSeconds}");
            }

            if (fantasyTimeout != TimeSpan.Zero)
            {
                timeouts.Add($"Fantasy timeout:{fantasyTimeout.TotalSeconds}");
            }

            return timeouts;
        }
    }
}
