// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutControlItem (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A layout item showing a control with its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public LayoutControlItem()
        {
        }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            layoutControl.Root.Add(this);
        }

        public Control Control
        {
            get { return control; }
            set { control = value; OnChanged(); }
        }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public ContentAlignment ControlAlignment { get; set; }

        public TextAlignModeItem TextAlignMode { get; set; }

        /// <summary>Whether the control shows (the item keeps its place).</summary>
        public bool ContentVisible
        {
            get { return Control?.Visible ?? true; }
            set { if (Control != null) Control.Visible = value; }
        }

        public bool FillControlToClientArea { get; set; } = true;

        public bool TrimClientAreaToControl { get; set; } = true;

        public LayoutItemImageOptions ImageOptions { get; } = new LayoutItemImageOptions();

        public BaseLayoutItemOptionsPrint OptionsPrint { get; } = new BaseLayoutItemOptionsPrint();

        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        /// <summary>An item for <paramref name="parent"/>, placed by the caller (by <see cref="BaseLayoutItem.Move"/> or <see cref="LayoutGroup.AddItem(BaseLayoutItem)"/>).</summary>
        public LayoutControlItem(LayoutControlGroup parent, bool initialize)
        {
        }
    }
}
