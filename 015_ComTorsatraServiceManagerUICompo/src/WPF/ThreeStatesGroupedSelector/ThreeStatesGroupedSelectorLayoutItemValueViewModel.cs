/*
 * Connects an IThreeStateGroupedMultiSelector value to an inner grouped three-state selector view
 * model keyed by object. Init loads the value's Dictionary and then its States into the inner
 * model. Update writes the model's current states back onto the value. State changes the model
 * reports are forwarded through RaiseValueChangedEvent.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector
{
    public class ThreeStatesGroupedSelectorLayoutItemValueViewModel: ValueLayoutItemValueViewModel<IThreeStateGroupedMultiSelector>
    {
        public ThreeStatesGroupedSelectorLayoutItemValueViewModel()
        {
            GroupedSelectorViewModel = new ThreeStatesGroupedSelectorViewModel<object>();
            GroupedSelectorViewModel.SelectedStatesChanged += OnSelectedStatesChanged;
        }

        public ThreeStatesGroupedSelectorViewModel<object> GroupedSelectorViewModel { get; }

        protected override void Update(IThreeStateGroupedMultiSelector value)
        {
            value.States = GroupedSelectorViewModel.GetStates();
        }

        protected override void Init(IThreeStateGroupedMultiSelector value)
        {
            // Items are loaded before states are applied because SetStates looks up States by each
            // loaded item's key, so States needs an entry for every key in Dictionary.
            GroupedSelectorViewModel.Init(value.Dictionary);
            GroupedSelectorViewModel.SetStates(value.States);
        }

        private void OnSelectedStatesChanged(IReadOnlyDictionary<object, bool?> states)
        {
            // The new states go first and the value's current States second.
            RaiseValueChangedEvent(states, Value.States);
            
        }
    }
}
