// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.UnderlineType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum UnderlineType
    {
        None,
        Single,
        Double,
        Dotted,
        Wave
    }
}
