// Stand-in for the DevExpress type DevExpress.Xpf.Docking.BaseLayoutItem (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Base of the docking items.</summary>
    public class BaseLayoutItem : ContentControl
    {
        public string Caption { get; set; }

        public bool AllowMove { get; set; } = true;

        public bool AllowFloat { get; set; } = true;

        public bool AllowHide { get; set; } = true;
    }
}
