/*
 * Shared logic for picking several users from a comma-separated mask. Find splits the mask and
 * sends the parts to the service, whose reply comes back through OnFound. There, lists with a
 * single match supply users to add straight away, while users from lists with several matches
 * become candidates to choose from. Subclasses decide what adding and choosing do, and the
 * constructor wires the view's IsSelected and Select callbacks to them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal abstract class FindMultiUsersPresenterBase : FindObjectPresenter<BLFoundUsersList> {
		private const string SELECT_INFO_TEXT = "Select partial matched {0} and press Add button";

		protected FindMultiUsersPresenterBase(IFindMultiObjectsView<FoundUserRow> view, IFindObjectService<BLFoundUsersList> service) : base(view, service) {
			view.IsSelected = () => SelectedUsers.Count > 0;
			view.Select = Select;
		}

		protected abstract string AddedInfoText { get; }

		public abstract IReadOnlyList<BLUser> SelectedUsers { get; }

		private IFindMultiUsersService Service {
			get { return (IFindMultiUsersService) service; }
		}

		protected override void Find() {
			base.Find();
			Service.Find(view.Mask.SplitAndTrim(','));
		}

		protected override void EditValueChanged() {
			// Find is enabled only while splitting the mask on commas leaves at least one entry.
			view.FindEnabled = !view.Mask.SplitAndTrim(",").IsEmpty();
			base.EditValueChanged();
		}

		protected override void OnFound(bool isLoaded, int total, IReadOnlyList<BLFoundUsersList> foundUsers) {
			// A reply that arrives after the state has left Finding is ignored.
			if (State != States.Finding) {
				return;
			}
			// A failed call is passed to the base class as a load failure with zero results.
			if (!isLoaded) {
				base.OnFound(false, 0, null);
				return;
			}
			IDictionary<BLBaseGUID, FoundUserRow> usersToAdd = new Dictionary<BLBaseGUID, FoundUserRow>();
			// Exact matches must be collected first, because GetUsersToChoose skips any user
			// already taken as an exact match.
			GetUsersToAdd(usersToAdd, foundUsers);
			IDictionary<BLBaseGUID, FoundUserRow> usersToChoose = new Dictionary<BLBaseGUID, FoundUserRow>();
			ICollection<string> masks = new List<string>();
			// total is lowered once for each skipped duplicate. For example, 5 where one candidate
			// is already an exact match becomes 4.
			GetUsersToChoose(usersToAdd, usersToChoose, masks, foundUsers, ref total);
			if (usersToChoose.Count > 0) {
				// Only the masks that still need a choice stay in the search box, joined with ",
				// ".
				view.Mask = string.Join(", ", masks);
				SetUsersToChoose(total, usersToAdd.Values.ToList(), usersToChoose.Values.ToList());
			} else if (usersToAdd.Count > 0) {
				SetUsersToAdd(usersToAdd.Values.ToList());
			} else {
				// No exact match and no candidate is reported like a failed load.
				base.OnFound(false, 0, null);
			}
		}

		private static void GetUsersToAdd(IDictionary<BLBaseGUID, FoundUserRow> usersToAdd, IReadOnlyList<BLFoundUsersList> foundUsers) {
			foreach (var userList in foundUsers) {
				// A single-match list contributes its first user, and a GUID seen earlier is not
				// added again.
				if (userList.Single) {
					var user = new FoundUserRow(userList.Users.First());
					if (!usersToAdd.ContainsKey(user.User.Guid)) {
						usersToAdd.Add(user.User.Guid, user);
					}
				}
			}
		}

		private static void GetUsersToChoose(IDictionary<BLBaseGUID, FoundUserRow> usersToAdd, IDictionary<BLBaseGUID, FoundUserRow> usersToChoose,
				ICollection<string> masks, IReadOnlyList<BLFoundUsersList> foundUsers, ref int total) {
			foreach (var userList in foundUsers) {
				// Empty lists are skipped, so they add neither candidates nor masks.
				if (!userList.Single && !userList.Users.IsEmpty()) {
					foreach (var userItem in userList.Users) {
						var user = userItem.User;
						if (usersToAdd.ContainsKey(user.Guid) || usersToChoose.ContainsKey(user.Guid)) {
							total--;
						} else {
							usersToChoose.Add(user.Guid, new FoundUserRow(user));
							var mask = userList.SearchMask;
							// A mask is recorded once, however many candidates it produced.
							if (!masks.Contains(mask)) {
								masks.Add(mask);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// With 2 added users the text has two lines: AddedInfoText formatted with 2, then the
		/// select prompt naming the view's object type. With 0 only the prompt appears.
		/// </summary>
		protected string GetResultHeaderText(int addedUsers) {
			var sb = new StringBuilder();
			if (addedUsers > 0) {
				sb.AppendLine(string.Format(AddedInfoText, addedUsers));
			}
			sb.Append(string.Format(SELECT_INFO_TEXT, view.ObjectType));
			return sb.ToString();
		}

		public abstract void Select(IReadOnlyList<FoundUserRow> foundUserRows);

		protected abstract void SetUsersToChoose(int total, IReadOnlyList<FoundUserRow> usersToAdd, IReadOnlyList<FoundUserRow> usersToChoose);

		protected abstract void SetUsersToAdd(IReadOnlyList<FoundUserRow> usersToAdd);
	}
}
