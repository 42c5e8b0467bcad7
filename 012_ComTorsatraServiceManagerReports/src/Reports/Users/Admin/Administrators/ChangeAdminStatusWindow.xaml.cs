/*
 * Code-behind for the status change dialog. Once its content is rendered, the window's current
 * size becomes its minimum size, so the user can enlarge it but not shrink it below that.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal partial class ChangeAdminStatusWindow
	{
		#region Constructor

		public ChangeAdminStatusWindow(ChangeAdminStatusViewModel viewModel)
			: base(viewModel)
		{
			InitializeComponent();
			ContentRendered += OnContentRendered;
		}

		#endregion

		#region Private methods

		private void OnContentRendered(object sender, EventArgs eventArgs)
		{
			MinWidth = Width;
			MinHeight = Height;
		}

		#endregion
	}
}
