// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.CheckEditImageOptions (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The images of a check editor's states.</summary>
    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }

        public Image ImageUnchecked { get; set; }

        public Image ImageGrayed { get; set; }
    }
}
