/*
 * Action tool item with a checked State that is stored for binding and copied to Checked when the
 * attached bar item is a BarCheckItem; with no bar item or another type, only the stored value
 * changes.
 */
using System;
using XtraBars = DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public class CheckToolItemViewModel : ActionToolItemViewModel
    {
        private bool state;

        public CheckToolItemViewModel(string name, Action<ToolClickArgs> callback)
            : base(name, callback)
        {
        }

        public bool State
        {
            get { return state; }
            set
            {
                SetPropertyValue(ref state, value);

                var checkedItem = BarItem as XtraBars.BarCheckItem;
                if (checkedItem != null)
                {
                    checkedItem.Checked = value;
                }
            }
        }
    }
}
