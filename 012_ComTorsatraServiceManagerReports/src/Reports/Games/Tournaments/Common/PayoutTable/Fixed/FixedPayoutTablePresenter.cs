/*
 * Fixed-payout variant of the payout table presenter: it fills its view with the payout ticket
 * type dictionary from the server and supplies a fixed payout table business object whenever the
 * base presenter asks for one.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed
{
    using Torsatra.ServiceManager.BizLogic;
    using Torsatra.ServiceManager.Reports.Common.Dictionaries;
    internal class FixedPayoutTablePresenter : BasePayoutTablePresenter
    {
        public FixedPayoutTablePresenter(FixedPayoutTableView payoutTableView, BasePayoutTableRepository payoutTableRepository, IServer server) : base(payoutTableView, payoutTableRepository, server)
        {
        }

        #region Overloaded Methods

        protected override void Init()
        {
            GUIDDictionary ticketTypes = AllDictionaries.Instance.GetDictionary("DYID_PAYOUT_TICKET_TYPE", server);
            View.SetTicketTypes(ticketTypes);
            // Base initialisation runs last, after the ticket types are already set on the view.
            base.Init();
        }
        
        #endregion

        #region Private Members
        
        private FixedPayoutTableView View => (FixedPayoutTableView)payoutTableView;

        #endregion
        protected override BLBasePayoutTable CreatePayoutTable() => new BLFixedPayoutTable(server);
    }
}
