// Stand-in for the DevExpress type DevExpress.Utils.DefaultBoolean (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
