// Stand-in for the DevExpress type DevExpress.XtraEditors.FilterControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors
{
    /// <summary>Edits a filter over its columns.</summary>
    public class FilterControl : Control
    {
        public List<FilterColumn> FilterColumns { get; } = new List<FilterColumn>();

        public IDXMenuManager MenuManager { get; set; }
    }
}
