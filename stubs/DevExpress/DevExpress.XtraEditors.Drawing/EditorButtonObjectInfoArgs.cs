// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>What an editor button's painter draws.</summary>
    public class EditorButtonObjectInfoArgs : StyleObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }

        public bool IsImageExists => Button?.Image != null;

        public Size ImageSize => Button?.Image?.Size ?? Size.Empty;
    }
}
