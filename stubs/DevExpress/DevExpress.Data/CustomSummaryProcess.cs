// Stand-in for the DevExpress type DevExpress.Data.CustomSummaryProcess (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data
{
    /// <summary>The stage of a custom summary's calculation.</summary>
    public enum CustomSummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }
}
