/*
 * Leaf item in the grouped tree multi-selector. It carries a key and raises SelectionChanged with
 * itself whenever its selection handling runs.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    using System;

    public class TreeMultiItemViewModel<TKey> : BaseGroupedTreeMultiItemViewModel<TKey>
    {
        public event Action<TreeMultiItemViewModel<TKey>> SelectionChanged;

        public TreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> groupTreeMultiItem, TKey key, string value) : base(groupTreeMultiItem, value)
        {
            Key = key;
        }

        public TKey Key { get; }

        protected override void OnSelected(bool? value, bool batchUpdate)
        {
            // Subscribers are notified before the base OnSelected runs.
            SelectionChanged?.Invoke(this);

            base.OnSelected(value, batchUpdate);
        }
    }
}
