// Stand-in for the DevExpress type DevExpress.XtraEditors.TableLayout.TableDefinitionLengthType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>How a table row or column length counts.</summary>
    public enum TableDefinitionLengthType
    {
        Star,
        Pixel
    }
}
