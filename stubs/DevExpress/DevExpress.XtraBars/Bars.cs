// Stand-in for the DevExpress type DevExpress.XtraBars.Bars (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The bars of a bar manager.</summary>
    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        public Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (var bar in bars) Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }
}
