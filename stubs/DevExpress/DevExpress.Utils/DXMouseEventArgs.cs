// Stand-in for the DevExpress type DevExpress.Utils.DXMouseEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Mouse event arguments that a handler can mark as handled.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }

        /// <summary>The arguments themselves when they are already of this type, else a copy of them.</summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}
