// Stand-in for the DevExpress type DevExpress.XtraLayout.ColumnDefinition (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A column of a table-layout group: its width and how the width counts.</summary>
    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; }

        public double Width { get; set; }
    }
}
