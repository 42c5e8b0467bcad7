/*
 * Lets the user look up several users from a comma-separated FilterMask and collect them in
 * SelectedUsers. Find sends the masks to the service, and OnFound sorts the result lists. A list
 * flagged Single adds its user directly. Users from other lists go to FoundUsers to be picked, and
 * FilterMask is rewritten to just their masks. AddToSelectedCommand moves the picked
 * SelectedFoundUsers across, skipping users already present by base GUID.
 * RemoveFromSelectedCommand drops SelectedUser. FindPlayerViewModel is a single-user picker that
 * also passes a face value to its service.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.View;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View
{
    /// <summary>
    /// Interaction logic for FindMultiUsersView.xaml
    /// </summary>
    public partial class FindMultiUsersView
    {
        public FindMultiUsersView()
        {
            InitializeComponent();
        }
    }

    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Local")]
    internal class FindMultiUsersViewModel : BaseFindViewModel
    {
        private readonly IFindMultiUsersService service;
        private readonly SessionContext sessionContext;

        private FoundUserViewModel selectedUser;

        /// <summary>
        /// Number of users added directly by the last search; SetUsersToChoose and SetUsersToAdd
        /// both set it.
        /// </summary>
        private int addedUsers;
        private System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> foundUsers;
        private bool isUsersAdded;

        private System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> selectedFoundUsers;
        private System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> selectedUsers;

        public FindMultiUsersViewModel(IFindMultiUsersService service, SessionContext sessionContext)
        {
            this.service = service;
            this.sessionContext = sessionContext;
            AddToSelectedCommand = new DevExpress.Mvvm.DelegateCommand(AddToSelected, CanAddToSelected);
            RemoveFromSelectedCommand = new DevExpress.Mvvm.DelegateCommand(RemoveFromSelected);
            SelectedFoundUsers = new System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel>();
            // Re-checks CanAddToSelected whenever picks change, so the add command turns on with
            // the first pick. The handler is attached only to the collection created here.
            SelectedFoundUsers.CollectionChanged +=
                (sender, args) => AddToSelectedCommand.RaiseCanExecuteChanged();
            SelectedUsers = new System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel>();
        }

        public System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> FoundUsers
        {
            get => foundUsers;
            set => SetPropertyValue(ref foundUsers, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> SelectedFoundUsers
        {
            get => selectedFoundUsers;
            set => SetPropertyValue(ref selectedFoundUsers, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel> SelectedUsers
        {
            get => selectedUsers;
            set => SetPropertyValue(ref selectedUsers, value);
        }

        public FoundUserViewModel SelectedUser
        {
            get => selectedUser;
            set => SetPropertyValue(ref selectedUser, value);
        }

        public DevExpress.Mvvm.IDelegateCommand AddToSelectedCommand { get; }
        public System.Windows.Input.ICommand RemoveFromSelectedCommand { get; }

        public bool IsUsersAdded
        {
            get => isUsersAdded;
            set => SetPropertyValue(ref isUsersAdded, value);
        }

        public int AddedUsers
        {
            get => addedUsers;
            set => SetPropertyValue(ref addedUsers, value);
        }

        protected override async System.Threading.Tasks.Task Find()
        {
            // OnFound runs only while State is still Finding, so a result that arrives after the
            // state has moved on is dropped.
            State = States.Finding;
            OnFound(await service.Find(FilterMask.SplitAndTrim(',')));
        }

        private void OnFound(BLGetUserByLoginResult result)
        {
            if (State != States.Finding) return;

            if (result == null)
            {
                State = States.Error;
                return;
            }

            // Keyed by GUID, so a user returned by several Single lists is added once, and the
            // first occurrence wins.
            var usersToAdd = new System.Collections.Generic.Dictionary<BLBaseGUID, FoundUserRow>();
            GetUsersToAdd(usersToAdd, result.UsersLists);

            var usersToChoose = new System.Collections.Generic.Dictionary<BLBaseGUID, FoundUserRow>();
            var masks = new System.Collections.Generic.List<string>();
            // Starts at the service's count and is reduced by GetUsersToChoose for each repeated
            // user. For example, TotalCount 10 with two users already in usersToAdd gives 8. If
            // five users are then offered, 5 < 8 and the total is shown.
            var total = result.TotalCount;
            GetUsersToChoose(usersToAdd, usersToChoose, masks, result.UsersLists, ref total);

            // A pending choice takes priority, but users found unambiguously are still added. For
            // example, with masks "ann, bo", where "ann" is Single and "bo" matches three users,
            // FilterMask becomes "bo".
            if (usersToChoose.Count > 0)
            {
                FilterMask = string.Join(", ", masks);
                SetUsersToChoose(total, usersToAdd.Values.ToList(), usersToChoose.Values.ToList());
            }
            else if (usersToAdd.Count > 0)
            {
                SetUsersToAdd(usersToAdd.Values.ToList());
            }
            else
            {
                // Reached when no list gave a new user, including when every ambiguous match was
                // already added directly.
                State = States.Error;
            }
        }

        private static void GetUsersToAdd(System.Collections.Generic.IDictionary<BLBaseGUID, FoundUserRow> usersToAdd, 
            System.Collections.Generic.IReadOnlyList<BLFoundUsersList> foundUsers)
        {
            foreach (var userList in foundUsers)
            {
                // Only lists flagged Single are taken here, and only their first user.
                if (userList.Single)
                {
                    var user = new FoundUserRow(userList.Users.First());
                    if (!usersToAdd.ContainsKey(user.User.Guid))
                        usersToAdd.Add(user.User.Guid, user);
                }
            }
        }

        private static void GetUsersToChoose(System.Collections.Generic.IDictionary<BLBaseGUID, FoundUserRow> usersToAdd,
            System.Collections.Generic.IDictionary<BLBaseGUID, FoundUserRow> usersToChoose,
            System.Collections.Generic.ICollection<string> masks,
            System.Collections.Generic.IReadOnlyList<BLFoundUsersList> foundUsers,
            ref int total)
        {
            foreach (var userList in foundUsers)
            {
                // Single lists were handled by GetUsersToAdd, and empty lists contribute nothing.
                if (!userList.Single && !userList.Users.IsEmpty())
                {
                    foreach (var person in userList.Users)
                    {
                        var user = person.User;
                        // A user already added directly, or already offered from an earlier list,
                        // is not repeated and is taken off the total.
                        if (!usersToAdd.ContainsKey(user.Guid) && !usersToChoose.ContainsKey(user.Guid))
                        {
                            usersToChoose.Add(user.Guid, new FoundUserRow(user));
                            var mask = userList.SearchMask;
                            // Each mask is kept once, however many new users it matched, and only
                            // when it matched at least one.
                            if (!masks.Contains(mask))
                                masks.Add(mask);
                        }
                        else
                        {
                            total--;
                        }
                    }
                }
            }
        }

        private void SetUsersToChoose(int total,
            System.Collections.Generic.IReadOnlyList<FoundUserRow> usersToAdd,
            System.Collections.Generic.IReadOnlyList<FoundUserRow> usersToChoose)
        {
            // Users found unambiguously go into SelectedUsers at once, while the ambiguous ones
            // wait in FoundUsers.
            AddUsersToSelected(usersToAdd.Select(user => new FoundUserViewModel(user.User, sessionContext)).ToList());
            FoundUsers = new System.Collections.ObjectModel.ObservableCollection<FoundUserViewModel>(
                usersToChoose.Select(user => new FoundUserViewModel(user.User, sessionContext)));
            AddedUsers = usersToAdd.Count;
            State = States.Results;
            // The total is shown only when the service held more matches than are listed.
            IsTotalVisible = usersToChoose.Count < total;
            Total = total;
        }

        private void SetUsersToAdd(System.Collections.Generic.IReadOnlyList<FoundUserRow> usersToAdd)
        {
            AddUsersToSelected(usersToAdd.Select(user => new FoundUserViewModel(user.User, sessionContext)).ToList());
            // Nothing is left to choose, so the view returns to its start state and IsUsersAdded
            // flags that users were added.
            State = States.Initial;
            IsUsersAdded = true;
            AddedUsers = usersToAdd.Count;
        }

        private void AddToSelected()
        {
            AddUsersToSelected(SelectedFoundUsers);
            // After the picks move across, the result list is left behind by returning to Initial.
            State = States.Initial;
        }

        private bool CanAddToSelected() => SelectedFoundUsers.Count > 0;

        private void AddUsersToSelected(System.Collections.Generic.ICollection<FoundUserViewModel> users)
        {
            // Compares by base GUID, not by instance, because each search makes new
            // FoundUserViewModel objects for the same user.
            var selectedUserIds = selectedUsers.Select(user => user.User.Guid.GetBase()).ToList();
            foreach (var user in users.Where(user => !selectedUserIds.Contains(user.User.Guid.GetBase())))
                SelectedUsers.Add(user);
        }

        private void RemoveFromSelected()
        {
            // A null SelectedUser, or one not in the list, leaves SelectedUsers unchanged.
            SelectedUsers.Remove(SelectedUser);
        }
    }

    /// <summary>
    /// Single-user picker that builds FoundUserViewModel items like FindUserViewModel, and also
    /// keeps its FindUserService to pass a face value on.
    /// </summary>
    internal class FindPlayerViewModel : Single.FindSingleObjectViewModel<FoundUserRow, FoundUserViewModel>
    {
        private readonly FindUserService service;
        private readonly SessionContext sessionContext;

        public FindPlayerViewModel(FindUserService service, SessionContext sessionContext,
            DevExpress.Mvvm.IMessenger messenger)
            : base(service, messenger)
        {
            this.service = service;
            this.sessionContext = sessionContext;
        }

        public void SetFace(string face)
        {
            service.SetFace(face);
        }

        protected override FoundUserViewModel CreateItemViewModel(FoundUserRow row)
        {
            return new FoundUserViewModel(row.User, sessionContext);
        }
    }
}
