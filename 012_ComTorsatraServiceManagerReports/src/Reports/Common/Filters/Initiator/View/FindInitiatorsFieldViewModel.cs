/*
 * Multi-select initiator search field built on FindMultiObjectsFieldViewModel. Found
 * InitiatorListItems are wrapped in item view models that resolve their type label through the
 * session context. Whenever the selection is set or cleared, the current selection is published as
 * InitiatorFilter objects through ValueChanged. Init restores saved filters by putting them into
 * SelectedItems and then calling SelectItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi.Field;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.View
{
    internal class FindInitiatorsFieldViewModel : FindMultiObjectsFieldViewModel<InitiatorListItem, InitiatorListItemViewModel>
    {
        private readonly SessionContext sessionContext;

        public event Action<IReadOnlyList<InitiatorFilter>> ValueChanged;

        public FindInitiatorsFieldViewModel(FindInitiatorsService service, SessionContext sessionContext) : base(service)
        {
            this.sessionContext = sessionContext;
        }
        protected override InitiatorListItemViewModel CreateItemViewModel(InitiatorListItem item)
        {
            return new InitiatorListItemViewModel(item, sessionContext);
        }

        protected override string GetItemName(InitiatorListItemViewModel item)
        {
            return item.Name;
        }

        protected override void SetSelectedState()
        {
            base.SetSelectedState();
            // The event is raised after the base call, so GetInitiatorFilters reads the updated
            // selection.
            RaiseValueChanged();
        }

        public override void Clear()
        {
            base.Clear();
            // Clearing also notifies listeners, and Init calls it first, so subscribers hear from
            // Init before any saved items are added.
            RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            ValueChanged?.Invoke(GetInitiatorFilters());
        }

        public void Init(IReadOnlyList<InitiatorFilter> initiatorFilters)
        {
            Clear();

            if (initiatorFilters == null || !initiatorFilters.Any())
                return;

            foreach (InitiatorFilter initiatorFilter in initiatorFilters)
                SelectedItems.Add(new InitiatorListItemViewModel(initiatorFilter.Id, initiatorFilter.Type, initiatorFilter.Name));

            SelectItems();

            // Set after SelectItems so that this value is the one left in effect.
            AllowView = false;
        }

        public InitiatorFilter[] GetInitiatorFilters()
        {
            // No selection gives null rather than an empty array, the same convention
            // ConvertToTransport uses.
            if (!SelectedItems.Any())
                return null;

            return SelectedItems.Select(initiatorListItemViewModel => new InitiatorFilter(initiatorListItemViewModel.Id, initiatorListItemViewModel.Type)
            {
                Name = initiatorListItemViewModel.Name
            }).ToArray();
        }
    }
}
