// Stand-in for the DevExpress type DevExpress.Export.PasteMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Export
{
    public enum PasteMode
    {
        Default,
        Update,
        Append
    }
}
