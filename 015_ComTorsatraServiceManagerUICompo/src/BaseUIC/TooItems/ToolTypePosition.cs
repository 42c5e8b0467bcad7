using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    /// <summary>
    /// Where a tool item is shown; the values combine, and items flagged ContextMenu also go to
    /// the context menus.
    /// </summary>
    [Flags]
    public enum ToolTypePosition
    {
        ContextMenu = 1,
        CommonItem = 2,
        Right = 4,
        ServersPosition = 8,
        Both = ContextMenu | CommonItem
    }
}
