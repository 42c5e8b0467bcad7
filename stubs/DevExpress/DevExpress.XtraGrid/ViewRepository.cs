// Stand-in for the DevExpress type DevExpress.XtraGrid.ViewRepository (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>The views a grid holds.</summary>
    public class ViewRepository : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) Add(view);
        }
    }
}
