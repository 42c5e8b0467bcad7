/*
 * Tree item that carries a typed Key and raises SelectionChanged with itself whenever the base
 * calls OnSelected, ignoring the value and batch flag.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using System;
using DevExpress.Mvvm.POCO;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
    public class ThreeStatesItemViewModel<TKey>:BaseTreeMultiItemViewModel
    {
        public event Action<ThreeStatesItemViewModel<TKey>> SelectionChanged;
        public ThreeStatesItemViewModel(TKey key, string value) : base(value)
        {
            Key = key;
        }

        public TKey Key { get; }

        protected override void OnSelected(bool? value, bool batchUpdate)
        {
            SelectionChanged?.Invoke(this);
        }
    }
}
