// Stand-in for the DevExpress type DevExpress.Xpf.Editors.MaskType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>The kind of mask of a WPF text editor.</summary>
    public enum MaskType
    {
        None,
        Simple,
        Regular,
        RegEx,
        Numeric,
        DateTime,
        DateTimeAdvancingCaret,
        TimeSpan
    }
}
