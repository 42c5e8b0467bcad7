/*
 * User control that builds a FindMultiUsersView on its popup editor and selected-objects list, and
 * raises DeleteLimit when its delete link is clicked. BaseFoundUserConverter hands that view to a
 * presenter and reads the users selected in it.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal partial class FindMultiUsersLimitControl : XtraUserControl, IPromotionLimitControl
	{
		private readonly FindMultiUsersView findMultiUserView;

		public PromotionLimitType PromotionLimitType { get; set; }

		public event EventHandler DeleteLimit;

		/// <summary>
		/// Runs only the designer setup. The public constructor chains here so that
		/// popupContainerEdit and selectedObjectsControl exist before the view is built on them.
		/// </summary>
		private FindMultiUsersLimitControl()
		{
			InitializeComponent();
		}

		public FindMultiUsersLimitControl(string objectType, bool userTypeVisible)
			: this()
		{
			findMultiUserView = new FindMultiUsersView(popupContainerEdit, selectedObjectsControl)
			{
				ObjectType = objectType,
				UserTypeVisible = userTypeVisible
			};
		}

		public FindMultiUsersView FindMultiUserView => findMultiUserView;

		/// <summary>
		/// Sets the text as given; PromotionLimitControl appends a colon, but this control does
		/// not.
		/// </summary>
		public void SetCaption(string caption)
		{
			captionLabelControl.Text = caption;
		}

		private void deleteHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Raised without a null check, so a subscriber has to be attached before the link is
			// used.
			DeleteLimit(this, EventArgs.Empty);
			e.Handled = true;
		}
	}
}
