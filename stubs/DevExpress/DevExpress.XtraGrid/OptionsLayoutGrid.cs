// Stand-in for the DevExpress type DevExpress.XtraGrid.OptionsLayoutGrid (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid
{
    /// <summary>What a saved layout includes.</summary>
    public class OptionsLayoutGrid
    {
        public bool StoreAppearance { get; set; }

        public bool StoreAllOptions { get; set; }

        public bool StoreDataSettings { get; set; }

        public bool StoreVisualOptions { get; set; } = true;

        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }
}
