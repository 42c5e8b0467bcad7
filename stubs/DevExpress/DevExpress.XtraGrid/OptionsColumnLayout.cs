// Stand-in for the DevExpress type DevExpress.XtraGrid.OptionsColumnLayout (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid
{
    /// <summary>How a saved layout treats the columns.</summary>
    public class OptionsColumnLayout
    {
        public bool StoreLayout { get; set; } = true;

        public bool RemoveOldColumns { get; set; } = true;

        public bool AddNewColumns { get; set; } = true;
    }
}
