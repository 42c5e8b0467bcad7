// Stand-in for the DevExpress type DevExpress.XtraEditors.TableLayout.TableColumnDefinition (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>A column of an item template's table.</summary>
    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();

        public int PaddingLeft { get; set; }

    }
}
