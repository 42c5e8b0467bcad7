/*
 * Collects the 47 tournament attribute values of a TTournamentAttributes transport as BLBaseGUID
 * ids. The constructor reads each transport field once, wraps it with a leading 0 argument and
 * stores it in a get-only property, so an instance is fixed after construction. Each construction
 * makes fresh BLBaseGUID objects, so two instances built from the same transport share no objects.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TTournamentAttributes;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TournamentAttributeIds
    {
        /// <summary>
        /// Assignments and property declarations run in the same order. Keep the two lists aligned
        /// when adding an attribute so they can be checked against each other line by line. A
        /// property left without an assignment keeps its default value.
        /// </summary>
        public TournamentAttributeIds(LiveTransport transport)
        {
            AllInTournament = new BLBaseGUID(0, transport.ALL_IN_TOURNAMENT);
            Anonymous = new BLBaseGUID(0, transport.ANONYMOUS);
            Boost = new BLBaseGUID(0, transport.BOOST);
            ButtonBlind = new BLBaseGUID(0, transport.BUTTON_BLIND);
            DealMaking = new BLBaseGUID(0, transport.DEAL_MAKING);
            DenyRebuysInPrizes = new BLBaseGUID(0, transport.DENY_REBUYS_IN_PRIZES);
            // There are five fantasy ids, FantasyNone among them, and each is read from its own
            // FANTASY_* field.
            FantasyClassic = new BLBaseGUID(0, transport.FANTASY_CLASSIC);
            FantasyNone = new BLBaseGUID(0, transport.FANTASY_NONE);
            FantasyProgressiveClassic = new BLBaseGUID(0, transport.FANTASY_PROGRESSIVE_CLASSIC);
            FantasyProgressiveUnlimited = new BLBaseGUID(0, transport.FANTASY_PROGRESSIVE_UNLIMITED);
            FantasyUnlimited = new BLBaseGUID(0, transport.FANTASY_UNLIMITED);
            Freeroll = new BLBaseGUID(0, transport.FREEROLL);
            Freezeout = new BLBaseGUID(0, transport.FREEZEOUT);
            Gtd = new BLBaseGUID(0, transport.GTD);
            International = new BLBaseGUID(0, transport.INTERNATIONAL);
            Knockout = new BLBaseGUID(0, transport.KNOCKOUT);
            LateRegistration = new BLBaseGUID(0, transport.LATE_REGISTRATION);
            LiveTournament = new BLBaseGUID(0, transport.LIVE_TOURNAMENT);
            LrProtection = new BLBaseGUID(0, transport.LR_PROTECTION);
            MainEvent = new BLBaseGUID(0, transport.MAIN_EVENT);
            MultiEntry = new BLBaseGUID(0, transport.MULTI_ENTRY);
            Password = new BLBaseGUID(0, transport.PASSWORD);
            // Rebuy, RebuyAddon and RebuyForAllIn are three separate ids from three separate
            // fields, and nothing here links them.
            Rebuy = new BLBaseGUID(0, transport.REBUY);
            RebuyAddon = new BLBaseGUID(0, transport.REBUY_ADDON);
            RebuyForAllIn = new BLBaseGUID(0, transport.REBUY_FOR_ALL_IN);
            Regular = new BLBaseGUID(0, transport.REGULAR);
            ReEntry = new BLBaseGUID(0, transport.RE_ENTRY);
            Satellite = new BLBaseGUID(0, transport.SATELLITE);
            // Seat limits are separate ids, one for each SEATS_* field from SEATS_3_MAX to
            // SEATS_10_MAX plus SEATS_HEADS_UP. The seat number appears only in the field and
            // property names, not as data held by the instance. Seats10Max comes before Seats3Max
            // here and in the property list, which is text order rather than numeric order.
            Seats10Max = new BLBaseGUID(0, transport.SEATS_10_MAX);
            Seats3Max = new BLBaseGUID(0, transport.SEATS_3_MAX);
            Seats4Max = new BLBaseGUID(0, transport.SEATS_4_MAX);
            Seats5Max = new BLBaseGUID(0, transport.SEATS_5_MAX);
            Seats6Max = new BLBaseGUID(0, transport.SEATS_6_MAX);
            Seats7Max = new BLBaseGUID(0, transport.SEATS_7_MAX);
            Seats8Max = new BLBaseGUID(0, transport.SEATS_8_MAX);
            Seats9Max = new BLBaseGUID(0, transport.SEATS_9_MAX);
            SeatsHeadsUp = new BLBaseGUID(0, transport.SEATS_HEADS_UP);
            Shootout = new BLBaseGUID(0, transport.SHOOTOUT);
            // The property name SNG differs from its source field SIT_N_GO, so search for both
            // when tracing this id.
            SNG = new BLBaseGUID(0, transport.SIT_N_GO);
            TimeLimited = new BLBaseGUID(0, transport.TIME_LIMITED);
            Tournament = new BLBaseGUID(0, transport.TOURNAMENT);
            TournamentJackpot = new BLBaseGUID(0, transport.TOURNAMENT_JACKPOT);
            UseSeriesPlayers = new BLBaseGUID(0, transport.USE_SERIES_PLAYERS);
            // Flipout, AllInOrFold, BountyJackpot and BombPot are appended after the alphabetical
            // run above rather than placed inside it. The property list keeps the same tail.
            Flipout = new BLBaseGUID(0, transport.FLIPOUT);
            AllInOrFold = new BLBaseGUID(0, transport.ALL_IN_OR_FOLD);
            BountyJackpot = new BLBaseGUID(0, transport.BOUNTY_JACKPOT);
            BombPot = new BLBaseGUID(0, transport.BOMB_POT);
        }

        /// <summary>
        /// Get-only auto-properties in constructor order. Only the constructor sets them, and no
        /// member here changes them later.
        /// </summary>
        public BLBaseGUID AllInTournament { get; }
        public BLBaseGUID Anonymous { get; }
        public BLBaseGUID Boost { get; }
        public BLBaseGUID ButtonBlind { get; }
        public BLBaseGUID DealMaking { get; }
        public BLBaseGUID DenyRebuysInPrizes { get; }
        public BLBaseGUID FantasyClassic { get; }
        public BLBaseGUID FantasyNone { get; }
        public BLBaseGUID FantasyProgressiveClassic { get; }
        public BLBaseGUID FantasyProgressiveUnlimited { get; }
        public BLBaseGUID FantasyUnlimited { get; }
        public BLBaseGUID Freeroll { get; }
        public BLBaseGUID Freezeout { get; }
        public BLBaseGUID Gtd { get; }
        public BLBaseGUID International { get; }
        public BLBaseGUID Knockout { get; }
        public BLBaseGUID LateRegistration { get; }
        public BLBaseGUID LiveTournament { get; }
        public BLBaseGUID LrProtection { get; }
        public BLBaseGUID MainEvent { get; }
        public BLBaseGUID MultiEntry { get; }
        public BLBaseGUID Password { get; }
        public BLBaseGUID Rebuy { get; }
        public BLBaseGUID RebuyAddon { get; }
        public BLBaseGUID RebuyForAllIn { get; }
        public BLBaseGUID Regular { get; }
        public BLBaseGUID ReEntry { get; }
        public BLBaseGUID Satellite { get; }
        public BLBaseGUID Seats10Max { get; }
        public BLBaseGUID Seats3Max { get; }
        public BLBaseGUID Seats4Max { get; }
        public BLBaseGUID Seats5Max { get; }
        public BLBaseGUID Seats6Max { get; }
        public BLBaseGUID Seats7Max { get; }
        public BLBaseGUID Seats8Max { get; }
        public BLBaseGUID Seats9Max { get; }
        public BLBaseGUID SeatsHeadsUp { get; }
        public BLBaseGUID Shootout { get; }
        public BLBaseGUID SNG { get; }
        public BLBaseGUID TimeLimited { get; }
        public BLBaseGUID Tournament { get; }
        public BLBaseGUID TournamentJackpot { get; }
        public BLBaseGUID UseSeriesPlayers { get; }
        public BLBaseGUID Flipout { get; }
        public BLBaseGUID AllInOrFold { get; }
        public BLBaseGUID BountyJackpot { get; }
        public BLBaseGUID BombPot { get; }
    }
}
