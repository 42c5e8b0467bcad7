// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXMenuItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Menu
{
    /// <summary>An item of a context menu.</summary>
    public class DXMenuItem
    {
        public string Caption { get; set; }

        public object Tag { get; set; }

        public bool Visible { get; set; } = true;

        public bool Enabled { get; set; } = true;
    }
}
