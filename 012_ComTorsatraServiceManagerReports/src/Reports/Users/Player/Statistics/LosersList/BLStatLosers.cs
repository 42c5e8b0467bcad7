/*
 * One row of the losers report, built from a TWinnersLosersStat sent by the server. The
 * constructor converts the player reference and the money amounts once, and the read-only
 * properties expose them. ShortId, PlayerAccount and Network are derived from the stored player on
 * each read. GetOrderProperties fixes the property order, and DefaultExplorer names the
 * PlayerAccount property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList
{
    /// <summary>
    /// Business Logic for Losers
    /// </summary>
    [Serializable]
    [ClassVersion("1.6")]
    internal class BLStatLosers : BLReportBase
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used or the converter yields no player.
        /// The player-derived properties check for that case.
        /// </summary>
        private readonly BLPlayer player;

        /// <summary>
        /// Leaves the player null, GameCount at 0 and the money properties at their type defaults.
        /// </summary>
        protected BLStatLosers()
        {
        }

        protected BLStatLosers(TWinnersLosersStat winnersStat, IServer server)
            : base(winnersStat, server)
        {
            player = TLConverter.GetPlayer(winnersStat.player, server);
            GameCount = winnersStat.gameCount;
            Bets = TLConverter.GetMoney(winnersStat.bets, false);
            Payouts = TLConverter.GetMoney(winnersStat.payouts, false);
            // Loss comes from the incomeLoss field of the transport object. All four amounts use
            // the same GetMoney call with false.
            Loss = TLConverter.GetMoney(winnersStat.incomeLoss, false);
            Rake = TLConverter.GetMoney(winnersStat.rake, false);
        }

        #region Properties

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId
        {
            get { return (player == null) ? null : player.ShortId; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount
        {
            // Creates a new link object on every read, labelled with the player's IdentifyName.
            get { return (player == null) ? null : new PlayerExplorerLink(this.player, this.player.IdentifyName); }
        }

        [DescriptionText("The number of games the player has played for the reporting period")]
        [CommonCategory]
        [DisplayText("Number of played games")]
        public long GameCount { get; }

        [DescriptionText("The number of bets the player has made for the reporting period")]
        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.DECIMAL_MONEY)]
        public Money Bets { get; }

        [DescriptionText("Player payouts for the reporting period")]
        [CommonCategory]
        [DisplayText("Payouts")]
        [EditMaskString(EditMaskKeys.DECIMAL_MONEY)]
        public Money Payouts { get; }

        [DescriptionText("Player loss for the reporting period")]
        [CommonCategory]
        [DisplayText("Loss")]
        [EditMaskString(EditMaskKeys.DECIMAL_MONEY)]
        public Money Loss { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Network
        {
            // Returns an empty string rather than null when there is no player, unlike ShortId and
            // PlayerAccount.
            get { return (player == null) ? string.Empty : player.Network; }
        }

        [CommonCategory]
        [DisplayText("Rake")]
        [Feature(FeatureKeys.RING_GAMES_BASE)]
        public Money Rake { get; }

        public override string DefaultExplorer
        {
            get { return "PlayerAccount"; }
        }

        #endregion Properties

        public override string GetCaption()
        {
            return "Losers";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ShortId",
                "PlayerAccount",
                "Network",
                "GameCount",
                "Bets",
                "Payouts",
                "Loss",
                "Rake"
            };
        }
    }
}
