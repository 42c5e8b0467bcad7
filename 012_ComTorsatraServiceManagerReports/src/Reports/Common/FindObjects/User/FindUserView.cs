/*
 * Single-user picker view: a popup grid with Type, Name and Face columns. The chosen user is shown
 * as text that includes the user type only while the Type column is visible.
 */
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FindUserView : FindSingleObjectView<FoundUserRow> {
		private readonly DevExpress.XtraGrid.Columns.GridColumn userTypeColumn;

		public FindUserView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit) {
			userTypeColumn = AddColumn("Type", System.Drawing.Color.Gray);
			AddColumn("Name", System.Drawing.Color.Black);
			AddColumn("Face", System.Drawing.Color.Gray);
		}

		public bool UserTypeVisible {
			private get {
				return userTypeColumn.Visible;
			}
			set {
				userTypeColumn.Visible = value;
			}
		}

		protected override string SelectedToString(FoundUserRow user) {
			return user.ToString(UserTypeVisible);
		}
	}
}
