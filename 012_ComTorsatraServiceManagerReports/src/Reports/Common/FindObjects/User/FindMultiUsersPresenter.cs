/*
 * Keeps a running list of users picked through a multi-user search and pushes it to the view after
 * each change. Exact matches from the base class's result handling, and rows the user chooses
 * through Select, are merged into selectedUsers by GUID. SelectedUsers reports only entries still
 * marked selected. After a merge the presenter either returns to the initial state or shows the
 * remaining partial matches to choose from.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FindMultiUsersPresenter : FindMultiUsersPresenterBase {
		private const string ADDED_INFO_TEXT = "{0} exact matched and added";

		private readonly ICollection<SelectedObject<FoundUserRow>> selectedUsers = new List<SelectedObject<FoundUserRow>>();

		public FindMultiUsersPresenter(IFindMultiUserView view, IFindMultiUsersService service) : base(view, service) {
		}

		protected override string AddedInfoText => ADDED_INFO_TEXT;

		public override IReadOnlyList<BLUser> SelectedUsers {
			get {
				// Unchecked entries stay in the list but are left out here.
				return selectedUsers.Where(selected => selected.Selected).Select(selected => selected.Value.User).ToList();
			}
		}

		private IFindMultiUserView View {
			get { return (IFindMultiUserView) view; }
		}

		public override void Select(IReadOnlyList<FoundUserRow> usersToAdd) {
			AddUsersToSelected(usersToAdd);
			State = States.Initial;
		}

		protected override void SetUsersToChoose(int total, IReadOnlyList<FoundUserRow> usersToAdd, IReadOnlyList<FoundUserRow> usersToChoose) {
			AddUsersToSelected(usersToAdd);
			SetResult(total, usersToChoose);
			view.ResultHeaderInfo = GetResultHeaderText(usersToAdd.Count);
		}

		protected override void SetUsersToAdd(IReadOnlyList<FoundUserRow> usersToAdd) {
			AddUsersToSelected(usersToAdd);
			State = States.Initial;
			view.ShowInfo(string.Format(ADDED_INFO_TEXT, usersToAdd.Count), false);
		}

		private void AddUsersToSelected(IReadOnlyList<FoundUserRow> users) {
			if (users.Count == 0) {
				return;
			}
			// Keyed by GUID; ToDictionary throws if two incoming rows share a GUID.
			IDictionary<BLBaseGUID, FoundUserRow> usersDictionary = users.ToDictionary(user => (BLBaseGUID) user.User.Guid);
			// A user already in the list is re-marked selected and removed from the dictionary, so
			// it is not appended twice. For example, adding A and B when A is present appends only
			// B.
			foreach (var selected in selectedUsers) {
				var user = selected.Value;
				if (usersDictionary.ContainsKey(user.User.Guid)) {
					selected.Selected = true;
					usersDictionary.Remove(user.User.Guid);
				}
			}
			foreach (var user in usersDictionary.Values) {
				selectedUsers.Add(new SelectedObject<FoundUserRow>(user));
			}
			// The view receives a fresh copy of the whole list, not only the new rows.
			View.Selected = selectedUsers.ToList();
		}
	}
}
