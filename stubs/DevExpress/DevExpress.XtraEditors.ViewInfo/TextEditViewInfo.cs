// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.TextEditViewInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of a text editor.</summary>
    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        public System.Drawing.Image ContextImage { get; set; }

        public ContextImageAlignment ContextImageAlignment { get; set; }

        /// <summary>Lays the editor out again in its current bounds.</summary>
        public void CalcViewInfo(System.Drawing.Graphics g)
        {
            CalcViewInfo(Bounds);
        }
    }
}
