// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridViewBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>Base of the grid views: row validation.</summary>
    public class GridViewBase : DataViewBase
    {
        public bool ShowGroupPanel { get; set; }

        public GridControl Grid => DataControl as GridControl;

        public event InvalidRowExceptionEventHandler InvalidRowException;

        public event GridRowValidationEventHandler ValidateRow;
    }
}
