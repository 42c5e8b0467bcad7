/*
 * Wraps one list of attribute items built by ComboUtils, plus the ids currently selected in it.
 * SelectedItemsChanged is raised only when SetPropertyValue reports that the selection changed.
 * Whether each item is enabled is set from outside, from another collection's selection, through
 * SetEnabledAttributes. A selection can be loaded from an id-to-bool? map filtered by value,
 * exported as a map where every value is the same, or copied from another instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Attribute
{
    internal class AttributesCollectionViewModel : BaseViewModel, ICopyState<AttributesCollectionViewModel>
    {
        /// <summary>
        /// Holds the selected ids; null counts as an empty selection when exporting.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> selectedItem;

        public AttributesCollectionViewModel(IReadOnlyDictionary<BLBaseGUID, string> attributes)
        {
            Attributes = ComboUtils.GetGuidItemViewModels(attributes);
        }

        public ObservableCollection<GuidItemViewModel> Attributes {get;}

        public IReadOnlyList<BLBaseGUID> SelectedItems
        {
            get => this.selectedItem;
            set
            {
                if (SetPropertyValue(ref this.selectedItem, value))
                {
                    OnSelectedItemsChanged();
                }
            }
        }

        public event Action SelectedItemsChanged;

        private void OnSelectedItemsChanged()
        {
            SelectedItemsChanged?.Invoke();
        }

        /// <summary>
        /// Null enables every item. Otherwise every item is rewritten, so an item is disabled
        /// exactly when its Key is in the list. For example, [A] disables A and enables everything
        /// else, even items disabled earlier.
        /// </summary>
        public void SetEnabledAttributes(IReadOnlyList<BLBaseGUID> selectedItems)
        {
            if (selectedItems == null)
            {
                SetDefaultEnabledAttributes ();
                return;
            }
            
            foreach (GuidItemViewModel item in Attributes)
            {
                item.IsEnabled = selectedItems.Any(includeAttribute => includeAttribute.Equals(item.Key)) == false;
            }
        }

        private void SetDefaultEnabledAttributes()
        {
            foreach (GuidItemViewModel item in Attributes)
            {
                item.IsEnabled = true;
            }
        }

        public Dictionary<BLBaseGUID, bool?> SelectedAttributesToDictionary(bool? isEnabled)
        {
            if (SelectedItems == null)
            {
                return new Dictionary<BLBaseGUID, bool?>();
            }

            // Every selected id maps to the same isEnabled value. Duplicate ids in SelectedItems
            // would make ToDictionary throw.
            return SelectedItems.ToDictionary(item => item, item => isEnabled);
        }
        
        public void SetAttributes(IReadOnlyDictionary<BLBaseGUID, bool?> attributes, bool isInclude)
        {
            // Always assigns a new list, which is empty rather than null when nothing matches.
            // Assigning it goes through the setter, so it can raise SelectedItemsChanged and
            // update the other picker's enabled items.
            SelectedItems = attributes
                .Where(includeAttribute => includeAttribute.Value == isInclude)
                .Select(includeAttribute => includeAttribute.Key)
                .ToList();
        }

        public void CopyState(AttributesCollectionViewModel attributes)
        {
            // Assigns the other instance's list reference, so both instances then hold the same
            // list object.
            SelectedItems = attributes.SelectedItems;
        }
    }
}
