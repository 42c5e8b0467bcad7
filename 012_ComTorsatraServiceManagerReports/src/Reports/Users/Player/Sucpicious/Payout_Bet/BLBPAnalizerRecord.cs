/*
 * Builds one row of the bets/payouts analysis report from a TBPAnalizerRecord. The constructor
 * converts the record's bets and payouts to Money, the ratio to decimal and the player reference
 * to a BLPlayer, and copies the game name and count as they are. Read-only properties expose these
 * values, with PlayerName showing the player's IdentifyName. GetCaption gives the report title,
 * and GetOrderProperties puts the player and game columns first and the money columns after them.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet
{
    [System.Serializable]
    [ClassVersion("1.1")]
    internal class BLBPAnalizerRecord : BLReportBase
    {
        private readonly Money bets;
        private readonly string game;
        private readonly long gamesCount;
        private readonly Money payouts;
        private readonly decimal payoutsDivBets;
        private readonly BLPlayer player;

        protected BLBPAnalizerRecord()
        {
        }

        /// <summary>
        /// Only the server is passed to the base constructor, and the server is also used to
        /// resolve the player.
        /// </summary>
        protected BLBPAnalizerRecord(TBPAnalizerRecord record, IServer server) : base(server)
        {
            bets = TLConverter.GetMoney(record.bets);
            game = record.game;
            gamesCount = record.gamesCount;
            payouts = TLConverter.GetMoney(record.payouts);
            // The payouts-to-bets ratio arrives already computed and is only converted to decimal.
            // It is not recalculated from the Bets and Payouts values here.
            payoutsDivBets = TLConverter.GetDecimal(record.payoutsDivBets);
            player = TLConverter.GetPlayer(record.player, server);
        }

        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.MONEY)]
        [CommonCategory]
        public Money Bets
        {
            get { return bets; }
        }

        [DisplayText("Game")]
        [CommonCategory]
        public string Game
        {
            get { return game; }
        }

        [DisplayText("Payouts")]
        [EditMaskString(EditMaskKeys.MONEY)]
        [CommonCategory]
        public Money Payouts
        {
            get { return payouts; }
        }

        [DisplayText("Payouts/Bets")]
        [EditMaskString(EditMaskKeys.MONEY)]
        [CommonCategory]
        public decimal PayoutsDivBets
        {
            get { return payoutsDivBets; }
        }

        [DisplayText("Games count")]
        [CommonCategory]
        public long GamesCount
        {
            get { return gamesCount; }
        }


        /// <summary>
        /// Shows the player's display name as plain text rather than as a link.
        /// </summary>
        [DisplayText("Player")]
        [CommonCategory]
        public string PlayerName
        {
            get { return player.IdentifyName; }
        }

        public override string GetCaption()
        {
            return "Bets/payouts analizer";
        }

        /// <summary>
        /// These are property names in column order, so renaming a property means updating this
        /// list to match.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                       {
                           "PlayerName",
                           "Game",
                           "GamesCount",
                           "Bets",
                           "Payouts",
                           "PayoutsDivBets"
                       };
        }
    }
}
