/*
 * Connects an IThreeStateMultiSelector value to a flat three-state selector view model keyed by
 * object. Init loads Dictionary and then States, Update writes GetStates back onto the value, and
 * reported state changes are forwarded through RaiseValueChangedEvent.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
    public class ThreeStatesSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<IThreeStateMultiSelector>
    {
        public ThreeStatesSelectorLayoutItemValueViewModel()
        {
            ThreeStatesSelectorViewModel = new ThreeStatesSelectorViewModel<object>();
            ThreeStatesSelectorViewModel.SelectedStatesChanged += OnSelectedStatesChanged;
        }

        public ThreeStatesSelectorViewModel<object> ThreeStatesSelectorViewModel { get; }

        protected override void Update(IThreeStateMultiSelector value)
        {
            value.States = ThreeStatesSelectorViewModel.GetStates();
        }

        protected override void Init(IThreeStateMultiSelector value)
        {
            // Order matters: SetStates indexes States by each item key created by Init.
            ThreeStatesSelectorViewModel.Init(value.Dictionary);
            ThreeStatesSelectorViewModel.SetStates(value.States);
        }

        private void OnSelectedStatesChanged(IReadOnlyDictionary<object, bool?> states)
        {
            RaiseValueChangedEvent(states, Value.States);
        }
    }
}
