/*
 * Tournament money adjustment record shown in the adjustment reports. The constructor lets the
 * base adjustment read the shared fields from the transport. It then resolves the player through
 * TLConverter, copies the player's short ID, maps the transport type through the tournament money
 * change type dictionary and keeps the face text. Player is exposed as an explorer link that is
 * built on each read.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    [ClassVersion("1.7")]
    class BLTournamentMoneyAdjustment : BLBaseAdjustment
    {
        /// <summary>
        /// Kept only to build the Player link, and it stays null when the parameterless constructor
        /// is used.
        /// </summary>
        private readonly BLPlayer player;

        #region Protected constructors

        protected BLTournamentMoneyAdjustment()
        { }

        protected BLTournamentMoneyAdjustment(TTournamentMoneyAdjustment transport, IServer server) : base(transport, server)
        {
            player = TLConverter.GetPlayer(transport.player, server);
            // This requires GetPlayer to return a player, because ShortId is taken from the
            // resolved player rather than from the transport.
            ShortId = player.ShortId;
            Type = TLConverter.GetTypesSelector("DYID_TOURNAMENT_MONEY_CHANGE_TYPE", server, transport.type);
            Face = transport.face;
        }

        #endregion Protected constructors

        #region Non-filterable properties

        [CommonCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory, DisplayText("Player"), ShowLinkButton()]
        public PlayerExplorerLink Player
        {
            get
            {
                // A new link object is made on every get, and a null player yields no link instead
                // of an exception.
                return player == null
                    ? null
                    : new PlayerExplorerLink(player);
            }
        }

        [CommonCategory, DisplayText("Type")]
        public TypesSelector Type { get; }

        [CommonCategory, DisplayText("Face")]
        public string Face { get; }
        #endregion Non-filterable properties

        public override string GetCaption()
        {
            return "TM Adjustment";
        }

        public override string[] GetOrderProperties()
        {
            return new string[] { nameof(Face), nameof(Date), nameof(Initiator), nameof(Type), nameof(ShortId), nameof(Player), nameof(Amount), nameof(Comment) };
        }
    }
}
