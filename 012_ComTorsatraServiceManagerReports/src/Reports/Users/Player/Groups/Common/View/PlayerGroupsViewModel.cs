/*
 * Holds the player groups offered for selection and the subset the user has chosen, and exposes
 * that subset as a list of group names. Callers fill the list with SetPlayerGroupNames first, then
 * assign SelectedNames; any names marked deleted are appended to the list so they can still appear
 * selected, and validation then reports them. Each selection change that SetPropertyValue reports
 * runs the OnSelectedChanged callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.View
{
    internal class PlayerGroupsViewModel : BaseValidateViewModel
    {
        private ObservableCollection<PlayerGroupItemViewModel> items;
        private ICollection<PlayerGroupItemViewModel> selectedItems;

        public ObservableCollection<PlayerGroupItemViewModel> Items
        {
            get { return items; }
            set { SetPropertyValue(ref items, value); }
        }

        public ICollection<PlayerGroupItemViewModel> SelectedItems
        {
            get { return selectedItems; }
            set
            {
                if (SetPropertyValue(ref selectedItems, value))
                    OnSelectedItemsChanged();
            }
        }

        public IReadOnlyList<BLPlayerGroupName> SelectedNames
        {
            get
            {
                // Reads the field once so the null check and the projection work on the same
                // collection.
                var items = selectedItems;
                if (items is null)
                    return null;

                return items.Select(item => item.Key).ToList();
            }
            set { SetSelectedNames(value); }
        }

        public Action OnSelectedChanged { get; set; }

        public void SetPlayerGroupNames(IReadOnlyList<BLPlayerGroupName> playerGroupNames)
        {
            Items = new ObservableCollection<PlayerGroupItemViewModel>(playerGroupNames.Select(name => new PlayerGroupItemViewModel(name)));
        }

        private void OnSelectedItemsChanged()
        {
            OnSelectedChanged?.Invoke();
        }

        /// <summary>
        /// Requires SetPlayerGroupNames to have run first, since Concat throws when items is null.
        /// </summary>
        private void SetSelectedNames(IReadOnlyList<BLPlayerGroupName> names)
        {
            if (names is null)
            {
                SelectedItems = null;
                return;
            }

            // Deleted names are not in the list built by SetPlayerGroupNames, so they are added
            // here to let them be matched and shown.
            var deletedNames = names.Where(name => name.Status == PlayerGroupStatus.Deleted)
                .Select(name => new PlayerGroupItemViewModel(name));
            Items = new ObservableCollection<PlayerGroupItemViewModel>(items.Concat(deletedNames));
            // Matches on names.Contains(item.Key), which relies on BLPlayerGroupName equality. For
            // example, with Items {A, B} and names {B, C(deleted)}, Items becomes {A, B, C} and
            // the selection becomes {B, C}, which then fails validation.
            SelectedItems = this.items.Where(item => names.Contains(item.Key)).ToList();
        }

        /// <summary>
        /// Only SelectedItems is checked; a null selection produces no error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedItems))
            {
                var items = SelectedItems;
                if (items is not null)
                {
                    if (items.Any(item => item.Deleted))
                        yield return new ValidationError("Deleted group can't be selected");
                }
            }
        }
    }
}
