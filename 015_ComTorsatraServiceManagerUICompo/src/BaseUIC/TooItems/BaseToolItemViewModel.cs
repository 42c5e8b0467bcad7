/*
 * Base state for tool items. Enabled and Visible are kept as properties and mirrored onto a
 * DevExpress BarItem once one is attached. Items start enabled, visible and placed in the context
 * menu, and Clear detaches the bar item.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public abstract class BaseToolItemViewModel : BaseViewModel
    {
        private bool enabled;
        private bool visible;

        protected BaseToolItemViewModel()
        {
            Position = ToolTypePosition.ContextMenu;

            enabled = true;
            visible = true;
        }

        public ToolTypePosition Position { get; set; }

        public bool IsRightAlignment { get; set; }

        protected BarItem BarItem { get; private set; }

        public void SetBarItem(BarItem barItem)
        {
            BarItem = barItem;
        }

        public bool Enabled 
        { 
            get { return enabled; } 
            set 
            { 
                SetPropertyValue(ref enabled, value);
                EnableTools();
            } 
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                SetPropertyValue(ref visible, value);
                VisibleTools();
            }
        }

        private void EnableTools()
        {
            if (BarItem != null)
            {
                BarItem.Enabled = Enabled;
            }
        }

        /// <summary>
        /// When Position includes ContextMenu, visibility follows Visible; for any other position
        /// it follows Enabled. For example, a toolbar item with Enabled false and Visible true gets
        /// Never.
        /// </summary>
        private void VisibleTools()
        {
            bool enableHideType = Position.HasFlag(ToolTypePosition.ContextMenu) ? visible : enabled;

            if(BarItem != null)
            {
                BarItem.Visibility = enableHideType ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// SetBarItem applies nothing by itself, so call this after it. Call it also after Enabled
        /// changes on a non-context-menu item, since the Enabled setter does not recompute
        /// visibility.
        /// </summary>
        public void RefreshTools()
        {
            EnableTools();
            VisibleTools();
        }

        public virtual void Clear()
        {
            BarItem = null;
        }
    }
}
