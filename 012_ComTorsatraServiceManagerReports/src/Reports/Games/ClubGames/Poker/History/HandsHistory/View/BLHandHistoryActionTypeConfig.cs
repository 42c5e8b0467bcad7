/*
 * Wraps an action type config from the transport layer. The constructor hands the transport object
 * to the base class, then copies its full name, display name and the aggressive and exit flags
 * into read-only properties.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    public class BLHandHistoryActionTypeConfig : BLBaseIdentifiableObject<THandHistoryActionTypeConfig>
    {
        public BLHandHistoryActionTypeConfig(THandHistoryActionTypeConfig transport) : base(transport)
        {
            FullName = transport.fullName;
            DisplayName = transport.displayName;

            Aggressive = transport.aggressive;
            Exit = transport.exit;
        }

        public string FullName { get; }

        public string DisplayName { get; }

        public bool Aggressive { get; }

        public bool Exit { get; }

    }
}
