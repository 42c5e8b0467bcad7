/*
 * Immutable ticket options for a tournament: autoregistration, automatic ticket usage and
 * unregistration policy. The constructor enforces rules per tournament type. Windfall requires
 * autoregistration off and DoNotUse. Live requires autoregistration on and DoNotUse. Other types
 * accept any combination, and the unregistration policy is never restricted. GetDefault returns
 * values that pass these checks.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets
{
    internal class TicketsSettings
    {
        /// <summary>
        /// Windfall gives (false, DoNotUse, ReturnTicket). Every other type gives (true, DoNotUse,
        /// ReturnTicket), which also meets the Live rule.
        /// </summary>
        public static TicketsSettings GetDefault(TourneyTypes tourneyType)
        {
            if (tourneyType == TourneyTypes.Windfall)
            {
                return new TicketsSettings(tourneyType, false, TicketAutoUsagePolicy.DoNotUse,
                    TicketUnregPolicy.ReturnTicket);
            }

            return new TicketsSettings(tourneyType, true, TicketAutoUsagePolicy.DoNotUse,
                TicketUnregPolicy.ReturnTicket);
        }

        public bool Autoregistration { get; }
        public TicketAutoUsagePolicy AutoUsagePolicy { get; }
        public TicketUnregPolicy UnregPolicy { get; }

        /// <summary>
        /// tourneyType is used only for validation and is not stored.
        /// </summary>
        public TicketsSettings(TourneyTypes tourneyType, bool autoregistration,
            TicketAutoUsagePolicy autoUsagePolicy, TicketUnregPolicy unregPolicy)
        {
            // Every check throws before any property is assigned, so no partly built instance
            // escapes.
            if (tourneyType == TourneyTypes.Windfall)
            {
                if (autoregistration)
                {
                    throw new ArgumentException(string.Format("For {0} {1} should be false", tourneyType,
                        nameof(autoregistration)));
                }

                if (autoUsagePolicy != TicketAutoUsagePolicy.DoNotUse)
                {
                    throw new ArgumentException(string.Format("For {0} {1} should be {2}", tourneyType,
                        nameof(autoUsagePolicy), TicketAutoUsagePolicy.DoNotUse));
                }
            }

            // Live and Windfall both require DoNotUse, but they need opposite autoregistration
            // values.
            if (tourneyType == TourneyTypes.Live)
            {
                if (!autoregistration)
                {
                    throw new ArgumentException(string.Format("For {0} {1} should be true", tourneyType,
                        nameof(autoregistration)));
                }

                if (autoUsagePolicy != TicketAutoUsagePolicy.DoNotUse)
                {
                    throw new ArgumentException(string.Format("For {0} {1} should be {2}", tourneyType,
                        nameof(autoUsagePolicy), TicketAutoUsagePolicy.DoNotUse));
                }
            }

            Autoregistration = autoregistration;
            AutoUsagePolicy = autoUsagePolicy;
            UnregPolicy = unregPolicy;
        }
    }
}
