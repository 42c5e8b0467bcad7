// Stand-in for the DevExpress type DevExpress.Utils.Drawing.ObjectState (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Drawing
{
    [System.Flags]
    public enum ObjectState
    {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 4,
        Selected = 8
    }
}
