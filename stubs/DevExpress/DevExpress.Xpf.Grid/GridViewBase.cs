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

        public static readonly System.Windows.DependencyProperty CellValueChangedCommandProperty =
            System.Windows.DependencyProperty.Register(nameof(CellValueChangedCommand), typeof(System.Windows.Input.ICommand), typeof(GridViewBase));

        /// <summary>Runs with a <c>DevExpress.Mvvm.Xpf.CellValueChangedArgs</c> when an edited cell's value is posted.</summary>
        public System.Windows.Input.ICommand CellValueChangedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(CellValueChangedCommandProperty); }
            set { SetValue(CellValueChangedCommandProperty, value); }
        }
    }
}
