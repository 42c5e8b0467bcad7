/*
 * WPF view model for editing a PlayerGroupsSelector. Init copies the selector's groups, selection
 * and flags into bindable properties and remembers the starting flag values. The user edits
 * SelectedPlayerGroups and the flags. SaveSelectedItemsCommand then refreshes SelectedItems and
 * SelectedAll and raises the value-changed event with a flag that says whether the state matches
 * the starting values. Update writes the selection and flags back into a selector, and Load
 * fetches the group names through the repository.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.Selector.View
{
    internal class PlayerGroupsSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<PlayerGroupsSelector>, IAsyncLoadItemValueViewModel, IItemsListViewModel<IItemViewModel>
    {
        private readonly PlayerGroupsRepository playerGroupsRepository;
        private ObservableCollection<GuidItemViewModel> playerGroupItems;
        /// <summary>
        /// The entries are GuidItemViewModel instances taken from PlayerGroupItems.
        /// GetSelectedPlayerGroupIds and SetSelectedItems cast them back to that type.
        /// </summary>
        private IReadOnlyList<object> selectedPlayerGroups;
        private bool selectedAll;

        /// <summary>
        /// Set only in Init, so that RaiseValueChangedEvent can compare the current flags with the
        /// starting values.
        /// </summary>
        private bool initialPermanentlyIncludedInGroups;
        private bool permanentlyIncludedInGroups;
        public PlayerGroupsSelectorLayoutItemValueViewModel(PlayerGroupsRepository playerGroupsRepository)
        {
            this.playerGroupsRepository = playerGroupsRepository;
            SelectedItems = new ObservableCollection<IItemViewModel>();

            SaveSelectedItemsCommand = new DelegateCommand(SaveSelectedItems);
        }

        public ICommand SaveSelectedItemsCommand { get; }

        public ObservableCollection<GuidItemViewModel> PlayerGroupItems
        {
            get
            {
                return playerGroupItems;
            }
            private set
            {
                SetPropertyValue(ref playerGroupItems, value);
            }
        }

        public IReadOnlyList<object> SelectedPlayerGroups
        {
            get
            {
                return selectedPlayerGroups;
            }
            set
            {
                SetPropertyValue(ref selectedPlayerGroups, value);
            }
        }

        /// <summary>
        /// Mirrors SelectedPlayerGroups only when SetSelectedItems runs, that is after Init or the
        /// save command, not on every change to the selection.
        /// </summary>
        public ObservableCollection<IItemViewModel> SelectedItems { get; }

        public bool SelectedAll
        {
            get
            {
                return selectedAll;
            }
            private set
            {
                SetPropertyValue(ref selectedAll, value);
            }
        }

        private bool initialPermanentlyExcludedFromGroups;
        private bool permanentlyExcludedFromGroups;
        public bool PermanentlyIncludedInGroups
        {
            get
            {
                return permanentlyIncludedInGroups;
            }
            set
            {
                SetPropertyValue(ref permanentlyIncludedInGroups, value);
            }
        }

        public bool PermanentlyExcludedFromGroups
        {
            get
            {
                return permanentlyExcludedFromGroups;
            }
            set
            {
                SetPropertyValue(ref permanentlyExcludedFromGroups, value);
            }
        }

        private void SelectPlayerGroups(IReadOnlyList<BLBaseGUID> playerGroupIds)
        {
            if (playerGroupIds == null)
            {
                throw new ArgumentNullException(nameof(playerGroupIds));
            }

            // Building this dictionary throws if two items share a key. IDs with no item are
            // dropped, and the order follows playerGroupIds, so IDs [C, X, A] with items A, B and
            // C select [C, A].
            IReadOnlyDictionary<BLBaseGUID, GuidItemViewModel> itemsDictionary = PlayerGroupItems.ToDictionary(id => id.Key);
            SelectedPlayerGroups = playerGroupIds.Where(id => itemsDictionary.ContainsKey(id)).Select(id => itemsDictionary[id]).Cast<object>().ToList();
            SetSelectedItems();
        }

        private IReadOnlyList<BLBaseGUID> GetSelectedPlayerGroupIds()
        {
            // When nothing has been selected yet (null), an empty list is returned.
            return SelectedPlayerGroups?.Cast<GuidItemViewModel>().Select(item => item.Key).ToList() ?? new List<BLBaseGUID>();
        }

        protected override void Update(PlayerGroupsSelector value)
        {
            // The selected IDs are applied first, and then both flags are copied onto the
            // selector.
            value.SelectItems(GetSelectedPlayerGroupIds());

            value.PermanentlyIncludedInGroups = PermanentlyIncludedInGroups;
            value.PermanentlyExcludedFromGroups = PermanentlyExcludedFromGroups;
        }

        protected override void Init(PlayerGroupsSelector value)
        {
            // PlayerGroupItems has to be set before SelectPlayerGroups runs, because that method
            // looks the IDs up in it. A null SelectedIds throws ArgumentNullException.
            PlayerGroupItems = ComboUtils.GetGuidItemViewModels(value.Dictionary);
            SelectPlayerGroups(value.SelectedIds);

            initialPermanentlyIncludedInGroups = value.PermanentlyIncludedInGroups;
            PermanentlyIncludedInGroups = initialPermanentlyIncludedInGroups;

            initialPermanentlyExcludedFromGroups = value.PermanentlyExcludedFromGroups;
            PermanentlyExcludedFromGroups = initialPermanentlyExcludedFromGroups;
        }

        async Task<bool> IAsyncLoadItemValueViewModel.Load()
        {
            DictionaryServiceResult<BLPlayerGroupName> result = await playerGroupsRepository.GetPlayerGroupNames();
            if (!result.IsLoaded)
            {
                return false;
            }
            Value.Init(result.Objects);
            return true;
        }

        private void SaveSelectedItems()
        {
            SetSelectedItems();
            RaiseValueChangedEvent();
        }

        private void SetSelectedItems()
        {
            SelectedItems.Clear();
            if (SelectedPlayerGroups != null)
            {
                foreach (GuidItemViewModel item in SelectedPlayerGroups)
                {
                    SelectedItems.Add(item);
                }
                // Compares counts only: selecting 3 of 3 groups sets SelectedAll to true, and
                // selecting 2 of 3 sets it to false.
                SelectedAll = SelectedPlayerGroups.Count == PlayerGroupItems.Count;
            }
            else
            {
                SelectedAll = false;
            }
        }

        private void RaiseValueChangedEvent()
        {
            // The argument is true only when both flags equal their values from Init and the
            // selected IDs pass AreIdentical against the selector's current SelectedIds.
            RaiseValueChangedEvent(PermanentlyIncludedInGroups == initialPermanentlyIncludedInGroups && PermanentlyExcludedFromGroups == initialPermanentlyExcludedFromGroups
                                   && GetSelectedPlayerGroupIds().AreIdentical(Value.SelectedIds));
        }
    }
}
