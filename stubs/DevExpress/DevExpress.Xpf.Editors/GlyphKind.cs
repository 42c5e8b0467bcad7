// Stand-in for the DevExpress type DevExpress.Xpf.Editors.GlyphKind (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>The picture of an editor button.</summary>
    public enum GlyphKind
    {
        None,
        User,
        DropDown,
        Regular,
        Search,
        Cancel,
        Apply,
        Edit,
        Plus,
        Minus
    }
}
