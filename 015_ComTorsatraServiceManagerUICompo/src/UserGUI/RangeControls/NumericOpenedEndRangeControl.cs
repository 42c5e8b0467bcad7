/*
 * Skips the base leave handling of both editors while To is zero; any other To value, negative
 * ones included, falls through to the base handler.
 */
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls
{
    public class NumericOpenedEndRangeControl:NumericRangeControl
    {
        protected override void fromTextEdit_Leave(object sender, EventArgs e)
        {
            if(To == 0)
            {
                return;
            }
            base.fromTextEdit_Leave(sender, e);
        }

        protected override void toTextEdit_Leave(object sender, EventArgs e)
        {
            if (To == 0)
            {
                return;
            }
            base.toTextEdit_Leave(sender, e);
        }
    }
}
