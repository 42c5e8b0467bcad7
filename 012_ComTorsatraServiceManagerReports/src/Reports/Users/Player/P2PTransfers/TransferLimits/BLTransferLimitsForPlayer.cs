/*
 * Extends the limits row with the player the limits belong to. The constructor lets the base read
 * the shared limit values and then resolves transport.player through TLConverter. PlayerLogin
 * shows that player's account name, and Player exposes the object itself, which the edit action
 * reads. The column order drops the Enabled and SameWalletOnly columns of the common row.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    [ClassVersion("1.2")]
    internal class BLTransferLimitsForPlayer : BLTransferLimits
    {
        #region Public properties

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin
        {
            // Reads through player, so a row built with the parameterless constructor, where
            // player is null, throws here.
            get { return this.player.Account; }
        }

        public BLPlayer Player
        {
            get { return this.player; }
        }

        #endregion

        #region Overrides

        public override string GetCaption()
        {
            return "P2P Transfer Limits";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Currency", "PlayerLogin", "MaxSingleTransfer", "TranfersNumberLimitForPeriod", "TranfersLimitForPeriod",
                "LimitPeriodDays"
            };
        }

        #endregion

        #region Constructors

        protected BLTransferLimitsForPlayer(TTransferLimits transport, IServer server)
            : base(transport, server)
        {
            this.player = TLConverter.GetPlayer(transport.player, server);
        }

        protected BLTransferLimitsForPlayer()
        {
        }

        #endregion

        #region Private

        private readonly BLPlayer player;

        #endregion
    }
}
