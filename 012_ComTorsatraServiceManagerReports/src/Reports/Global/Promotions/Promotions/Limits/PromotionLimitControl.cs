/*
 * Wrapper used by BasePromotionLimitConverter. It docks a given editor into its panel beside a
 * caption label, exposes that editor through Control so converters can cast it back, and raises
 * DeleteLimit from its delete link.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal partial class PromotionLimitControl : XtraUserControl, IPromotionLimitControl
	{
		private readonly Control control;

		private PromotionLimitType promotionLimitType;

		public event EventHandler DeleteLimit;

		private PromotionLimitControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The editor is docked to fill the panel, so it takes the width the table layout leaves
		/// after the caption.
		/// </summary>
		public PromotionLimitControl(Control control)
			: this()
		{
			this.control = control;
			panelControl.Controls.Add(control);
			control.Dock = DockStyle.Fill;
			DevExpressControlHelper.IncludeBarManager(this);
		}

		public Control Control => control;

		public void SetCaption(string caption)
		{
			// A colon is appended, so "Player level" is shown as "Player level:".
			labelControl.Text = caption + ":";
		}

		public PromotionLimitType PromotionLimitType
		{
			get
			{
				return promotionLimitType;
			}
			set
			{
				promotionLimitType = value;
			}
		}

		private void deleteHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// The link is marked handled before any subscriber runs, and when DeleteLimit has no
			// subscribers nothing else happens.
			e.Handled = true;
			if (DeleteLimit != null)
			{
				DeleteLimit(this, EventArgs.Empty);
			}
		}
	}
}
