// Stand-in for the DevExpress type DevExpress.XtraEditors.SparklineEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class SparklineEdit : BaseEdit
    {
    }
}
