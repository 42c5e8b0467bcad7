// Stand-in for the DevExpress type DevExpress.Utils.HorzAlignment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
