// Stand-in for the DevExpress type DevExpress.XtraEditors.TableLayout.TableRowDefinition (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>A row of an item template's table.</summary>
    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }
}
