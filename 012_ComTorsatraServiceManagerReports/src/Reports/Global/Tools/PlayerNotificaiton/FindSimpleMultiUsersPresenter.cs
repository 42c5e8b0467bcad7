/*
 * Drives the simple multi-user finder: found rows are shown in the result grid with exact matches
 * pre-selected, and a confirmed choice is stored as FoundUserRow items and pushed to the view. The
 * base presenter calls SetUsersToChoose or SetUsersToAdd with search results, and Select records
 * the choice and moves the state to Selected. Delete clears the stored rows only in that state,
 * and the optional BeforeDelete callback can stop it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Reports.Common.FindObjects.Common;
    using Reports.Common.FindObjects.User;
    using Reports.Users.Common;

    /// <summary>
    /// The simple multi users popup window presenter.
    /// </summary>
    internal class FindSimpleMultiUsersPresenter
        : FindMultiUsersPresenterBase
    {
        private const string ADDED_INFO_TEXT = "{0} exact matched and selected";
        /// <summary>
        /// Rows of the current selection; SelectedUsers projects them to their users as a new list
        /// on each read.
        /// </summary>
        private ICollection<FoundUserRow> selectedUsers = new List<FoundUserRow>();

        /// <summary>
        /// Initializes a new instance of <see cref="FindSimpleMultiUsersPresenter" />.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="service">The find multiple users service.</param>
        public FindSimpleMultiUsersPresenter(IFindSimpleMultiUsersView view, IFindMultiUsersService service)
            : base(view, service)
        {
        }

        /// <summary>Gets or sets a function called before delete.</summary>
        public Func<bool> BeforeDelete { private get; set; }

        protected override string AddedInfoText => ADDED_INFO_TEXT;

        /// <summary>
        /// Gets the selected users.
        /// </summary>
        public override IReadOnlyList<BLUser> SelectedUsers => this.selectedUsers.Select(row => row.User).ToList();

        private IFindSimpleMultiUsersView View => (IFindSimpleMultiUsersView)this.view;

        /// <summary>
        /// Sets the selected users.
        /// </summary>
        /// <param name="users">The selected users.</param>
        public override void Select(IReadOnlyList<FoundUserRow> users)
        {
            this.State = FindObjectPresenter<BLFoundUsersList>.States.Selected;

            // Copied so that later changes to the caller's list do not alter the stored selection.
            this.selectedUsers = users.ToList();
            this.View.Selected = users;
        }

        protected override void Delete()
        {
            if (this.State == FindObjectPresenter<BLFoundUsersList>.States.Selected)
            {
                // A null callback lets the delete go ahead; a callback returning false stops it
                // before anything is cleared or the base runs.
                if (this.BeforeDelete != null && !this.BeforeDelete())
                {
                    return;
                }

                this.selectedUsers.Clear();
            }

            base.Delete();
        }

        protected override void SetUsersToChoose(int total, IReadOnlyList<FoundUserRow> usersToAdd, IReadOnlyList<FoundUserRow> usersToChoose)
        {
            // Exact matches come first in the grid, followed by the other candidates, and only the
            // exact matches get pre-selected; their count feeds the header text.
            this.SetResult(total, usersToAdd.Concat(usersToChoose).ToList());
            this.View.SetResultSelected(usersToAdd);
            this.view.ResultHeaderInfo = this.GetResultHeaderText(usersToAdd.Count);
        }

        protected override void SetUsersToAdd(IReadOnlyList<FoundUserRow> usersToAdd)
        {
            this.Select(usersToAdd);
        }
    }
}
