// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPredefines (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo,
        Close,
        Plus,
        Minus,
        Delete,
        OK,
        Search,
        Clear,
        Left,
        Right,
        DropDown
    }
}
