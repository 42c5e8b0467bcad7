// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.EditSettingsHorizontalAlignment (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>How an in-place editor aligns its content.</summary>
    public enum EditSettingsHorizontalAlignment
    {
        Default,
        Right
    }
}
