// Stand-in for the DevExpress type DevExpress.LookAndFeel.LookAndFeelStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.LookAndFeel
{
    /// <summary>How controls are painted.</summary>
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }
}
