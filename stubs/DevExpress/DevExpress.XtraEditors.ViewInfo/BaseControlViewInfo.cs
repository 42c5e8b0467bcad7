// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.BaseControlViewInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of a control: its bounds.</summary>
    public class BaseControlViewInfo
    {
        public Rectangle Bounds { get; set; }

        /// <summary>Copies the layout of another view info.</summary>
        protected virtual void Assign(BaseControlViewInfo info)
        {
            Bounds = info.Bounds;
        }

        public virtual void Offset(int x, int y)
        {
            var bounds = Bounds;
            bounds.Offset(x, y);
            Bounds = bounds;
        }
    }
}
