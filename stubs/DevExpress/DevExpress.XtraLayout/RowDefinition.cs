// Stand-in for the DevExpress type DevExpress.XtraLayout.RowDefinition (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A row of a table-layout group: its height and how the height counts.</summary>
    public class RowDefinition
    {
        public SizeType SizeType { get; set; }

        public double Height { get; set; }
    }
}
