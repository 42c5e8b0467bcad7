// Stand-in for the DevExpress type DevExpress.Xpf.Data.SummaryProcess (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Data
{
    public enum SummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }
}
