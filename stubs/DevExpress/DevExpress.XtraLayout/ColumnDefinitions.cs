// Stand-in for the DevExpress type DevExpress.XtraLayout.ColumnDefinitions (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    /// <summary>The columns of a table-layout group.</summary>
    public class ColumnDefinitions : Collection<ColumnDefinition>
    {
        public void AddRange(ColumnDefinition[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }
}
