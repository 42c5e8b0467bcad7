// Stand-in for the DevExpress type DevExpress.XtraPrinting.IPrintable (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraPrinting
{
    /// <summary>A component that can be printed.</summary>
    public interface IPrintable
    {
    }
}
