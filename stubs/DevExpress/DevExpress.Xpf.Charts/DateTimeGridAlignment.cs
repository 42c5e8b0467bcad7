// Stand-in for the DevExpress type DevExpress.Xpf.Charts.DateTimeGridAlignment (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Charts
{
    /// <summary>The step of a date axis grid.</summary>
    public enum DateTimeGridAlignment
    {
        Millisecond,
        Second,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Quarter,
        Year
    }
}
