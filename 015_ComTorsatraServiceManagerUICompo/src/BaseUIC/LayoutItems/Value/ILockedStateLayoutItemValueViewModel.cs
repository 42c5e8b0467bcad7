using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// A field that can lock the other fields of its layout; LockedStateChanged tells the layout.
    /// </summary>
    public interface ILockedStateLayoutItemValueViewModel : ILayoutItemValueViewModel
    {
        event Action<ILayoutItemValueViewModel, bool> LockedStateChanged;

        bool Locked { get; set; }
    }
}
