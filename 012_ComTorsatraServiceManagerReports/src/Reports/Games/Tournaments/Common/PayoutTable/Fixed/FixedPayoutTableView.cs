/*
 * Edits a fixed payout table inside a shared payout table form, wrapping a FixedPayoutTableControl
 * that receives the table in Init and ticket type names through SetTicketTypes. Show attaches the
 * winners-range handler and hides the copy and participants-range buttons before the base display
 * runs.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed
{
	/// <summary>
	/// <see cref="BasePayoutTableView{P,C}"/> implementation
	/// <para>The form is used for editing and viewing the 'TicketsByPrizePool' payout table.</para>
	/// </summary>
	internal class FixedPayoutTableView : BasePayoutTableView<BLFixedPayoutTable, FixedPayoutTableControl>
	{
		public FixedPayoutTableView(PayoutTableForm form) : base(new FixedPayoutTableControl(), form)
		{
		}

		public void SetTicketTypes(IDictionary<BLBaseGUID, string> tycketTypes)
		{
			control.SetTicketTypes(tycketTypes);
		}

		protected override void Init(BLFixedPayoutTable payoutTable)
		{
			control.Init(payoutTable);
		}

		public override void Show()
		{
			form.WinnersRangeChange = WinnersRangeChange;
			form.ShowCopyButton(false);
			form.ShowWinnersRangesButtonButton(true);
			form.ShowParticipantsRangesButton(false);
			base.Show();
		}

		private void WinnersRangeChange()
		{
			// The dialog opens at the table's current row count and accepts whole numbers from 1
			// to 100, so a table with 10 rows starts the editor at 10.
			EditNumericForm editRangeForm = new EditNumericForm()
			{
				Text = Properties.Resources.EDIT_WINNERS_RANGE,
				Mask = LocalValidityMasks.Integer3,
				MinValue = 1,
				MaxValue = 100,
				Count = payoutTable.RowsCount
			};

			editRangeForm.ShowDialog();
			// Cancel discards the entered count; any other result passes it to the control's
			// AddParticipants.
			if (editRangeForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}

			control.AddParticipants(editRangeForm.Count);
		}
	}
}
