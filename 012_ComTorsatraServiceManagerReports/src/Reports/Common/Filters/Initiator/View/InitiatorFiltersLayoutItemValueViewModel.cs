/*
 * Connects an InitiatorFilters layout value to a FindInitiatorsFieldViewModel. Init stores a clone
 * of the incoming value and loads its initiators into the field. Every later field change is
 * reported with the new list and the initiators from that clone. Update writes the field's current
 * selection back into the value object.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.View
{
    internal class InitiatorFiltersLayoutItemValueViewModel : ValueLayoutItemValueViewModel<InitiatorFilters>
    {
        private InitiatorFilters initialValue;

        public InitiatorFiltersLayoutItemValueViewModel(FindInitiatorsFieldViewModel findInitiatorsFieldViewModel)
        {
            FindMultiUsersFieldViewModel = findInitiatorsFieldViewModel;
            FindMultiUsersFieldViewModel.ValueChanged += FindMultiUsersFieldViewModelOnValueChanged;
        }
        
        /// <summary>
        /// Reads initialValue, so the handler must not run before Init has assigned it.
        /// </summary>
        private void FindMultiUsersFieldViewModelOnValueChanged(IReadOnlyList<InitiatorFilter> initiatorFilters)
        {
            RaiseValueChangedEvent(initiatorFilters, initialValue.Initiators);
        }

        public FindInitiatorsFieldViewModel FindMultiUsersFieldViewModel { get; }

        protected override void Update(InitiatorFilters value)
        {
            value.Initiators = FindMultiUsersFieldViewModel.GetInitiatorFilters();
        }

        protected override void Init(InitiatorFilters value)
        {
            // The clone is assigned before the field's Init because that call raises ValueChanged
            // through Clear, and the handler dereferences initialValue.
            initialValue = (InitiatorFilters) value.Clone();

            FindMultiUsersFieldViewModel.Init(value.Initiators);
        }
    }
}
