// Stand-in for the DevExpress type DevExpress.Xpf.Charts.ScaleType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Charts
{
    /// <summary>The kind of values of an axis.</summary>
    public enum ScaleType
    {
        Auto,
        Qualitative,
        Numerical,
        DateTime
    }
}
