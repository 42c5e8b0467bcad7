// Stand-in for the DevExpress type DevExpress.XtraLayout.OptionsTableLayoutGroup (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout
{
    /// <summary>The rows and columns of a group laid out as a table.</summary>
    public class OptionsTableLayoutGroup
    {
        public ColumnDefinitions ColumnDefinitions { get; } = new ColumnDefinitions();

        public RowDefinitions RowDefinitions { get; } = new RowDefinitions();
    }
}
