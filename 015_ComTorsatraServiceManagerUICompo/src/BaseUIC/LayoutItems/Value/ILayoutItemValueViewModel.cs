using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// The untyped value of a field of a layout: read, set, recomputed and watched for changes
    /// (the flag is true when the value differs from the initial one).
    /// </summary>
    public interface ILayoutItemValueViewModel
    {
        event Action<ILayoutItemValueViewModel, bool> ValueChanged;

        object GetValue();

        void SetValue(object value);

        void RefreshValue();
    }
}
