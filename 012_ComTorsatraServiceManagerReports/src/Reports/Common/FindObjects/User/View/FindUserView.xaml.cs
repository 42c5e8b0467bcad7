/*
 * Single-user picker, plus the item view model both user search screens display. FindUserViewModel
 * leaves searching to its base class, wraps each row in a FoundUserViewModel, and adds one
 * validation rule: FilterMask is invalid until an item is selected. FoundUserViewModel copies
 * display text from a BLUser and looks up the user-type label in the session dictionaries.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using ValidationError = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ValidationError;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View
{
    /// <summary>
    /// Interaction logic for FindUserView.xaml
    /// </summary>
    public partial class FindUserView
    {
        public FindUserView()
        {
            InitializeComponent();
        }
    }

    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Local")]
    internal class FindUserViewModel : Single.FindSingleObjectViewModel<FoundUserRow, FoundUserViewModel>
    {
        private readonly SessionContext sessionContext;

        public FindUserViewModel(Common.IFindSingleObjectService<FoundUserRow> service,
            SessionContext sessionContext,
            IMessenger messenger)
            : base(service, messenger)
        {
            this.sessionContext = sessionContext;
        }

        protected override FoundUserViewModel CreateItemViewModel(FoundUserRow row)
        {
            return new FoundUserViewModel(row.User, sessionContext);
        }

        protected override System.Collections.Generic.IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // When validation is off, no errors are produced, including those from the base class.
            if (!CanValidate) yield break;

            var errors = base.ValidateProperty(propertyName);
            foreach (var error in errors)
                yield return error;
            
            // The error is tied to FilterMask, so it appears on the search field while no match
            // has been picked.
            if (propertyName == nameof(FilterMask) && SelectedItem == null)
                yield return new ValidationError("Please select referrer!", false);
        }
    }

    internal class FoundUserViewModel : FoundUserItemViewModel
    {
        public FoundUserViewModel(BLUser user, SessionContext sessionContext)
        {
            User = user;
            // The label comes from the "DYID_USER_TYPE" dictionary, keyed by the user's UserType.
            TypeString = sessionContext.Dictionaries.GetDictionary("DYID_USER_TYPE")[user.UserType];
            Name = user.Name;
            FullName = user.FullName;
            Face = user.Face;
        }

        /// <summary>
        /// The source BLUser is kept so callers can compare users by Guid and get at fields not
        /// copied for display.
        /// </summary>
        public BLUser User { get; }
    }
}
