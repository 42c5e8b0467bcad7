using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// Shows the description of a constant payout table, which has no values to edit.
	/// </summary>
	internal class PayoutTableControl : XtraUserControl
	{
		private readonly LabelControl textLabelControl;

		public PayoutTableControl()
		{
			textLabelControl = new LabelControl
			{
				AutoSizeMode = LabelAutoSizeMode.None,
				Dock = DockStyle.Fill,
				Padding = new Padding(8)
			};
			Controls.Add(textLabelControl);
			Size = new Size(400, 120);
		}

		public void SetText(string text)
		{
			textLabelControl.Text = text;
		}
	}
}
