// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimePart (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>Which part of a date and time a mask element shows.</summary>
    public enum DateTimePart
    {
        None,
        Date,
        Time
    }
}
