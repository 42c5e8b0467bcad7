// Stand-in for the DevExpress type DevExpress.Mvvm.Xpf.SummaryDefinition (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.Xpf
{
    /// <summary>A summary of a grid bound to a view model; Tag carries the caller's own data.</summary>
    public class SummaryDefinition
    {
        public object Tag { get; set; }
    }
}
