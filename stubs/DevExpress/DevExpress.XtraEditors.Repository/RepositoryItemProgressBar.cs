// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemProgressBar (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a progress bar.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }

        public int Maximum { get; set; } = 100;

        public int Step { get; set; } = 10;
    }
}
