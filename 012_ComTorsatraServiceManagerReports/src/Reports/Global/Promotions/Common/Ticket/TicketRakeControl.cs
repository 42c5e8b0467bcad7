/*
 * Rake-to-unlock control that, after normal initialisation, subscribes to the ticket bean's wallet
 * callback, so the wallet it uses follows the selected tournament's cost wallet.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    internal class TicketRakeControl : SingleRakeControl
    {
        public TicketRakeControl() : base("rake to unlock bonus") { }

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            base.Init(promoRewardsBean, bean);

            // The cast throws InvalidCastException if Init receives any other bean type.
            var ticketBean = (TicketBonusSettingBean)bean;

            ticketBean.TournamentWalletChanged += this.TournamentWalletChanged;
        }

        private void TournamentWalletChanged(BLBaseGUID walletId)
        {
            // A null wallet, such as one from a cleared selection, leaves the previous wallet in
            // place.
            if (walletId != null)
            {
                this.WalletId = walletId;
            }
        }
    }
}
