/*
 * Wraps every table-attribute value of a TPokerTableAttributes transport in its own BLBaseGUID
 * property, from privacy and blind settings through fantasy variants and seat limits to game
 * modes. The constructor reads each upper-case transport member once and passes it, with 0 as the
 * first argument, to a new BLBaseGUID. The result goes to the Pascal-case property of the same
 * name. Nothing is computed or checked, so the object simply mirrors the transport values, and it
 * cannot change afterwards because every property is get-only.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPokerTableAttributes
    {
        public BLPokerTableAttributes(TPokerTableAttributes transport)
        {
            // A null transport throws NullReferenceException on this first read, so the
            // constructor never returns a partly filled object.
            this.Private = new BizLogic.BLBaseGUID(0, transport.PRIVATE);
            this.Boost = new BizLogic.BLBaseGUID(0, transport.BOOST);
            this.Anonymous = new BizLogic.BLBaseGUID(0, transport.ANONYMOUS);
            this.Ante = new BizLogic.BLBaseGUID(0, transport.ANTE);
            this.ButtonBlind = new BizLogic.BLBaseGUID(0, transport.BUTTON_BLIND);
            this.Cap = new BizLogic.BLBaseGUID(0, transport.CAP);
            this.Dp = new BizLogic.BLBaseGUID(0, transport.DP);
            this.Jackpot = new BizLogic.BLBaseGUID(0, transport.JACKPOT);
            this.Password = new BizLogic.BLBaseGUID(0, transport.PASSWORD);
            this.Regular = new BizLogic.BLBaseGUID(0, transport.REGULAR);
            this.Restraddle = new BizLogic.BLBaseGUID(0, transport.RESTRADDLE);
            this.RunItTwice = new BizLogic.BLBaseGUID(0, transport.RUN_IT_TWICE);
            this.RunItThreeTimes = new BizLogic.BLBaseGUID(0, transport.RUN_IT_THREE_TIMES);
            this.Straddle = new BizLogic.BLBaseGUID(0, transport.STRADDLE);
            this.Clan = new BizLogic.BLBaseGUID(0, transport.CLAN);
            this.AllInCashout = new BizLogic.BLBaseGUID(0, transport.ALL_IN_CASHOUT);
            // FANTASY_NONE is wrapped like the other four fantasy values, so FantasyNone holds a
            // BLBaseGUID built from that member rather than being left unassigned.
            this.FantasyClassic = new BizLogic.BLBaseGUID(0, transport.FANTASY_CLASSIC);
            this.FantasyNone = new BizLogic.BLBaseGUID(0, transport.FANTASY_NONE);
            this.FantasyProgressiveClassic = new BizLogic.BLBaseGUID(0, transport.FANTASY_PROGRESSIVE_CLASSIC);
            this.FantasyProgressiveUnlimited = new BizLogic.BLBaseGUID(0, transport.FANTASY_PROGRESSIVE_UNLIMITED);
            this.FantasyUnlimited = new BizLogic.BLBaseGUID(0, transport.FANTASY_UNLIMITED);
            // Seat-limit members map by their number, for example SEATS_10_MAX to Seats10Max. The
            // heads-up value has no number and maps from SEATS_HEADS_UP to SeatsHeadsUp.
            this.Seats10Max = new BizLogic.BLBaseGUID(0, transport.SEATS_10_MAX);
            this.Seats3Max = new BizLogic.BLBaseGUID(0, transport.SEATS_3_MAX);
            this.Seats4Max = new BizLogic.BLBaseGUID(0, transport.SEATS_4_MAX);
            this.Seats5Max = new BizLogic.BLBaseGUID(0, transport.SEATS_5_MAX);
            this.Seats6Max = new BizLogic.BLBaseGUID(0, transport.SEATS_6_MAX);
            this.Seats7Max = new BizLogic.BLBaseGUID(0, transport.SEATS_7_MAX);
            this.Seats8Max = new BizLogic.BLBaseGUID(0, transport.SEATS_8_MAX);
            this.Seats9Max = new BizLogic.BLBaseGUID(0, transport.SEATS_9_MAX);
            this.SeatsHeadsUp = new BizLogic.BLBaseGUID(0, transport.SEATS_HEADS_UP);
            // TABLE is assigned after the seat limits even though the Table property is declared
            // third. Each assignment stands alone, so neither order matters.
            this.Table = new BizLogic.BLBaseGUID(0, transport.TABLE);
            this.Flipout = new BizLogic.BLBaseGUID(0, transport.FLIPOUT);
            this.AllInOrFold = new BizLogic.BLBaseGUID(0, transport.ALL_IN_OR_FOLD);
            this.BombPot = new BizLogic.BLBaseGUID(0, transport.BOMB_POT);

        }

        /// <summary>
        /// Get-only auto-properties can be assigned only in the constructor. Adding an attribute
        /// needs both a property here and an assignment above, otherwise the new property is never
        /// set.
        /// </summary>
        public BizLogic.BLBaseGUID Private { get; }
        public BizLogic.BLBaseGUID Boost { get; }
        public BizLogic.BLBaseGUID Table { get; }
        public BizLogic.BLBaseGUID Anonymous { get; }
        public BizLogic.BLBaseGUID Ante { get; }
        public BizLogic.BLBaseGUID ButtonBlind { get; }
        public BizLogic.BLBaseGUID Cap { get; }
        public BizLogic.BLBaseGUID Dp { get; }
        public BizLogic.BLBaseGUID Jackpot { get; }
        public BizLogic.BLBaseGUID Password { get; }
        public BizLogic.BLBaseGUID Regular { get; }
        public BizLogic.BLBaseGUID Restraddle { get; }
        public BizLogic.BLBaseGUID RunItTwice { get; }
        public BizLogic.BLBaseGUID RunItThreeTimes { get; }
        public BizLogic.BLBaseGUID Straddle { get; }
        public BizLogic.BLBaseGUID Clan { get; }
        public BizLogic.BLBaseGUID AllInCashout { get; }
        public BizLogic.BLBaseGUID FantasyClassic { get; }
        public BizLogic.BLBaseGUID FantasyNone { get; }
        public BizLogic.BLBaseGUID FantasyProgressiveClassic { get; }
        public BizLogic.BLBaseGUID FantasyProgressiveUnlimited { get; }
        public BizLogic.BLBaseGUID FantasyUnlimited { get; }
        public BizLogic.BLBaseGUID Seats10Max { get; }
        public BizLogic.BLBaseGUID Seats3Max { get; }
        public BizLogic.BLBaseGUID Seats4Max { get; }
        public BizLogic.BLBaseGUID Seats5Max { get; }
        public BizLogic.BLBaseGUID Seats6Max { get; }
        public BizLogic.BLBaseGUID Seats7Max { get; }
        public BizLogic.BLBaseGUID Seats8Max { get; }
        public BizLogic.BLBaseGUID Seats9Max { get; }
        public BizLogic.BLBaseGUID SeatsHeadsUp { get; }
        public BizLogic.BLBaseGUID Flipout { get; }
        public BizLogic.BLBaseGUID AllInOrFold { get; }
        public BizLogic.BLBaseGUID BombPot { get; }
    }
}
