/*
 * Edits a float payout table in a shared payout table form and enables the copy, winners-range and
 * participants-range buttons. Each range handler works on a clone: the range dialog's add, delete,
 * update and insert events are bound to the clone's row or column methods, so edits touch only the
 * copy while the dialog is open. Unless the dialog is cancelled, the clone's content is copied
 * back into the live table and the control is refreshed.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float
{
	/// <summary>
	/// <see cref="BasePayoutTableView{P,C}"/> implementation
	/// <para>The form is used for editing and viewing the 'CashByPlace' payout table.</para>
	/// </summary>
	internal class FloatPayoutTableView : BasePayoutTableView<BLFloatPayoutTable, FloatPayoutTableControl>
	{
		public FloatPayoutTableView(PayoutTableForm form) : base(new FloatPayoutTableControl(), form)
		{
		}

		protected override void Init(BLFloatPayoutTable payoutTable)
		{
			control.Init(payoutTable);
		}

		public override void Show()
		{
			form.WinnersRangeChange = WinnersRangeChange;
			form.ParticipantsRangeChange = ParticipantsRangeChange;
			form.ShowCopyButton(true);
			form.ShowWinnersRangesButtonButton(true);
			form.ShowParticipantsRangesButton(true);
			base.Show();
		}

		private void ParticipantsRangeChange()
		{
			// Participants ranges map to columns keyed by PlayersCountIndices; winners ranges
			// below map to rows keyed by PlacesIndices.
			BLFloatPayoutTable tempCopy = payoutTable.Clone();
			var editRangeForm = new EditRangesForm<int>
				{
					RangeEditFormat = LocalValidityMasks.Integer9,
					Text = Properties.Resources.EDIT_PARTICIPANTS_RANGES,
					EnableAddRange = true
				};
			editRangeForm.AddRange += tempCopy.AddColumn;
			editRangeForm.DeleteRange += tempCopy.RemoveColumn;
			editRangeForm.UpadateRange += tempCopy.SetPlayersCountIndiceValue;
			editRangeForm.InsertRange += tempCopy.InsertColumn;
			editRangeForm.AddItems(tempCopy.PlayersCountIndices);
			editRangeForm.ShowDialog();
			// On cancel the clone is dropped, leaving the live table and the control unchanged.
			if (editRangeForm.DialogResult == DialogResult.Cancel)
			{
				return;
			}

			// CopyContentTo writes into the existing table object instead of replacing it, so the
			// field keeps the same instance and the control redraws from it.
			tempCopy.CopyContentTo(payoutTable);
			control.UpdateFloatPayoutTableControl();
		}

		private void WinnersRangeChange()
		{
			BLFloatPayoutTable tempCopy = payoutTable.Clone();
			var editRangeForm = new EditRangesForm<int>
				{
					EnableAddRange = true,
					RangeEditFormat = LocalValidityMasks.Integer9,
					Text = Properties.Resources.EDIT_WINNERS_RANGE
				};
			editRangeForm.AddRange += tempCopy.AddRow;
			editRangeForm.DeleteRange += tempCopy.RemoveRow;
			editRangeForm.UpadateRange += tempCopy.SetPlacesIndiceValue;
			editRangeForm.InsertRange += tempCopy.InsertRow;
			editRangeForm.AddItems(tempCopy.PlacesIndices);
			editRangeForm.ShowDialog();

			if (editRangeForm.DialogResult == DialogResult.Cancel)
			{
				return;
			}

			tempCopy.CopyContentTo(payoutTable);
			control.UpdateFloatPayoutTableControl();
		}
	}
}
