// Stand-in for the DevExpress type DevExpress.XtraLayout.RowDefinitions (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    /// <summary>The rows of a table-layout group.</summary>
    public class RowDefinitions : Collection<RowDefinition>
    {
        public void AddRange(RowDefinition[] rows)
        {
            foreach (var row in rows) Add(row);
        }

        /// <summary>Removes a row; with <paramref name="removeItems"/> the rows below move up.</summary>
        public void RemoveAt(int index, bool removeItems)
        {
            RemoveAt(index);
        }
    }
}
