/*
 * Multi-user picker view: a popup grid with Type, Name and Face columns, plus a control listing
 * the users picked so far. Selected hands the picked list to that control. The control renders
 * each entry through ObjectToString, which shows the user type only while the Type column is
 * visible.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FindMultiUsersView : FindMultiObjectView<FoundUserRow>, IFindMultiUserView {
		private readonly DevExpress.XtraGrid.Columns.GridColumn userTypeColumn;
		private readonly SelectedObjectsControl selectedObjectsControl;

		public FindMultiUsersView(PopupContainerEdit popupContainerEdit, SelectedObjectsControl selectedObjectsControl) : base(popupContainerEdit) {
			this.selectedObjectsControl = selectedObjectsControl;
			this.selectedObjectsControl.ObjectToString = ObjectToString;
			userTypeColumn = AddColumn("Type", System.Drawing.Color.Gray);
			AddColumn("Name", System.Drawing.Color.Black);
			AddColumn("Face", System.Drawing.Color.Gray);
		}

		public IReadOnlyList<SelectedObject<FoundUserRow>> Selected {
			set {
				// Invoke runs the update on the control's UI thread, so the setter can be called
				// from another thread.
				Invoke(new System.Windows.Forms.MethodInvoker(() => selectedObjectsControl.SetSelectedObjects(value)));
			}
		}

		public bool UserTypeVisible {
			private get {
				return userTypeColumn.Visible;
			}
			set {
				userTypeColumn.Visible = value;
			}
		}

		/// <summary>
		/// The value must be a FoundUserRow; any other type makes the cast throw.
		/// </summary>
		private string ObjectToString(object value) {
			return ((FoundUserRow) value).ToString(UserTypeVisible);
		}
	}
}
