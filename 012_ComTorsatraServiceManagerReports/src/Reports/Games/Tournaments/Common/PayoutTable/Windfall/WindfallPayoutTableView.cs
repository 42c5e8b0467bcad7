/*
 * Windfall payout table view: it wraps the table in a row list for the control and copies those
 * rows back into the table on Save.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
    class WindfallPayoutTableView : BasePayoutTableView<BLWindfallPayoutTable, WindfallPayoutTableControl>
    {
        // Fields

        private WindfallPayoutTableRows rows = null;

        // Constructors

        public WindfallPayoutTableView(PayoutTableForm form)
            : base(new WindfallPayoutTableControl(), form)
        {
        }

        // IPayoutTableView

        protected override void Init(BLWindfallPayoutTable payoutTable)
        {
            // The rows object is kept so that Save writes back the same collection that was handed
            // to the control.
            rows = new WindfallPayoutTableRows(payoutTable);
            control.Init(rows.Rows);
        }

        public void Save()
        {
            // Init must have run first; until then rows is still null.
            rows.Save(payoutTable);
        }

        public override void Show()
        {
            // Only the copy button is shown for this table type; both range buttons are hidden
            // before the base class shows the view.
            form.ShowCopyButton(true);
            form.ShowWinnersRangesButtonButton(false);
            form.ShowParticipantsRangesButton(false);

            base.Show();
        }
    }
}
