// Stand-in for the DevExpress type DevExpress.XtraBars.BarEditItem (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>A bar item holding an editor: its repository item, value and width.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }

        public int EditWidth { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                EditValueChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler EditValueChanged;
    }
}
