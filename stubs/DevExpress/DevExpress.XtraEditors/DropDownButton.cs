// Stand-in for the DevExpress type DevExpress.XtraEditors.DropDownButton (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A button with a drop-down: the arrow part (or, without a split arrow, the button) opens its <see cref="DropDownControl"/>.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        /// <summary>The menu or popup opened: a context menu strip, a popup menu or a control.</summary>
        public object DropDownControl { get; set; }

        public void ShowDropDown()
        {
            var point = PointToScreen(new System.Drawing.Point(0, Height));
            if (DropDownControl is ContextMenuStrip strip) strip.Show(point);
            else if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(point);
        }

        protected override void OnClick(EventArgs e)
        {
            if (DropDownArrowStyle == DropDownArrowStyle.Show) ShowDropDown();
            else base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (DropDownArrowStyle != DropDownArrowStyle.Hide && e.X > Width - 16) ShowDropDown();
        }
    }
}
