// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.StrikeoutType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum StrikeoutType
    {
        None,
        Single,
        Double
    }
}
