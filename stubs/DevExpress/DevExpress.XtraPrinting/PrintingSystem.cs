// Stand-in for the DevExpress type DevExpress.XtraPrinting.PrintingSystem (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraPrinting
{
    /// <summary>Builds printable documents.</summary>
    public class PrintingSystem : Component
    {
    }
}
