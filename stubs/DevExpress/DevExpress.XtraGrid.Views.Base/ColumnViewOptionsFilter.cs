// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFilter (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>What filtering a view offers.</summary>
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;

        public bool AllowColumnMRUFilterList { get; set; } = true;
    }
}
