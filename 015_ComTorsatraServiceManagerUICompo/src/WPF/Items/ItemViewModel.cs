/*
 * View model for one keyed list item. The key is fixed at construction. The value, editable and
 * enabled flags are observable properties that default to null, true and true.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    public class ItemViewModel<T> : BaseValidateViewModel, IItemViewModel
    {
        private string value;

        public ItemViewModel(T key, string value = null, bool editable = true, bool enabled = true)
        {
            Key = key;
            Value = value;
            Editable = editable;
            IsEnabled = enabled;
        }

        public T Key { get; }

        public string Value
        {
            get => value;
            set => SetPropertyValue(ref this.value, value);
        }

        private bool editable;

        public bool Editable
        {
            get => editable;
            set => SetPropertyValue(ref editable, value);
        }

        private bool isEnabled;

        public bool IsEnabled
        {
            get => isEnabled;
            set => SetPropertyValue(ref isEnabled, value);
        }
    }
}
