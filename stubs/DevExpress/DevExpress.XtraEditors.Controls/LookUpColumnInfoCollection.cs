// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The columns of a look-up editor's list.</summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }
}
