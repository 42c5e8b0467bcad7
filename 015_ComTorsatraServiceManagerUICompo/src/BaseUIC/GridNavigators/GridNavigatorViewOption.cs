using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// What the tool area of a report shows; the values combine.
    /// </summary>
    [Flags]
    public enum GridNavigatorViewOption
    {
        VisibleToolItems = 1,
        VisibleToolLabels = 2,
        VisibleToolSubLabels = 4,
        VisibleToolButtons = 8
    }
}
