// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimeMaskValueKind (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask.Internal
{
    public enum DateTimeMaskValueKind
    {
        DateTime,
        DateTimeOffset,
        TimeSpan
    }
}
