/*
 * Opens a fixed-size window for a constant payout table as soon as a subclass is constructed, with
 * the caption text it passes shown in a payout table control. Later, OnLoad puts the loaded
 * table's name into the title and routes the change through Invoke, so it runs on the form's
 * thread.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// An abstract class that implements common actions handling for all types of constant PayoutTable views
	/// </summary>
	internal abstract class BaseConstantPayoutTableView
	{
		private readonly GroupForm form;

		protected BaseConstantPayoutTableView(string caption)
		{
			PayoutTableControl payoutTableControl = new PayoutTableControl();
			payoutTableControl.SetText(caption);
			form = new GroupForm();
			form.AddControl(payoutTableControl);
			form.Text = string.Format("{0}: ", Resources.VIEW_PAYOUT_TABLE);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.SizeGripStyle = SizeGripStyle.Hide;
			form.Show();
		}

		public void OnLoad(bool isLoaded, BLBasePayoutTable payoutTable)
		{
			if (isLoaded)
			{
				// A failed load leaves the title at the bare prefix set in the constructor.
				Invoke(() => form.Text = string.Format("{0}: {1}", Resources.VIEW_PAYOUT_TABLE, payoutTable.Name));
			}
		}

		private void Invoke(MethodInvoker methodToInvoke)
		{
			if (form.InvokeRequired)
			{
				form.Invoke(methodToInvoke);
			}
			else
			{
				methodToInvoke();
			}
		}
	}
}
