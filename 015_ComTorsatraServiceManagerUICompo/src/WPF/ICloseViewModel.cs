using System;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// A view model that asks its window to close.
    /// </summary>
    public interface ICloseViewModel
    {
        event Action Closed;
    }
}
