// Stand-in for the DevExpress type DevExpress.XtraEditors.TableLayout.TableDefinitionLength (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>A table row's or column's length.</summary>
    public class TableDefinitionLength
    {
        public TableDefinitionLengthType Type { get; set; }

        public double Value { get; set; } = 1;
    }
}
