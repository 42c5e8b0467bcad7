// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseListBoxControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A list box; <see cref="CustomItemDisplayText"/> sets the text an item shows.</summary>
    public class BaseListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public BaseListBoxControl()
        {
            FormattingEnabled = true;
        }

        public DefaultBoolean AllowHtmlDraw { get; set; }

        public SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            if (CustomItemDisplayText == null) return;
            var args = new CustomItemDisplayTextEventArgs(e.ListItem, System.Convert.ToString(e.Value));
            CustomItemDisplayText(this, args);
            e.Value = args.DisplayText;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
