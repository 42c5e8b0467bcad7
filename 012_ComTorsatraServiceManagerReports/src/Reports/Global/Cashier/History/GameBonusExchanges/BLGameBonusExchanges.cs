/*
 * Represents one bonus exchange row and adds the player's face and a link to the player on top of
 * the inherited exchange data.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.2")]
    internal class BLGameBonusExchanges : BLGameBonusForPlayerExchanges
    {
        protected BLGameBonusExchanges() { }

        protected BLGameBonusExchanges(TGameBonusExchange transport, IServer server) : base(transport, server)
        {
            // The player is resolved through the server once, and both Face and PlayerLink are
            // taken from that same BLPlayer.
            BLPlayer player = transport.player.GetPlayer(server);
            this.Face = player.Network;
            this.PlayerLink = new PlayerExplorerLink(player);

        }

        #region Face

        /// <summary>
        /// Get-only, so only the transport constructor sets it; the parameterless constructor
        /// leaves it null.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public String Face { get; }

        #endregion

        #region PlayerLogin

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLink { get; }

        #endregion

        /// <inheritdoc />
        public override String[] GetOrderProperties()
        {
            // These are property names given as strings, in display order, and must match the
            // names on this class or the inherited one.
            return new[] { "Face", "GameBonusId", "Date", "Initiator", "ShortId", "PlayerLink", "OperationType", "Currency", "Amount", "Comment" };
        }
    }
}
