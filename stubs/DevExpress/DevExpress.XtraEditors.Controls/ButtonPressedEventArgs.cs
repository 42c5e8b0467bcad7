// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPressedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button of a button editor was pressed.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }
}
