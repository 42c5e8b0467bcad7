// Stand-in for the DevExpress type DevExpress.XtraScheduler.StorageHelper (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DevExpress.XtraScheduler
{
    /// <summary>Reads the fields of data source rows (data rows or objects) by name.</summary>
    internal static class StorageHelper
    {
        public static IEnumerable<object> Rows(object dataSource)
        {
            if (dataSource is DataTable table) return table.Rows.Cast<object>();
            return (dataSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        public static object Field(object row, string name)
        {
            if (row is DataRow dataRow) return dataRow.Table.Columns.Contains(name) ? dataRow[name] : null;
            return row?.GetType().GetProperty(name)?.GetValue(row);
        }
    }
}
