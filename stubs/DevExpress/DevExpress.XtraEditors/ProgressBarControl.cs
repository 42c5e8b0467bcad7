// Stand-in for the DevExpress type DevExpress.XtraEditors.ProgressBarControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A progress bar: <see cref="Position"/> between the properties' minimum and maximum.</summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressBarControl()
        {
            Controls.Add(bar);
            EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemProgressBar();
        }

        public int Position
        {
            get { return EditValue is int position ? position : 0; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            bar.Minimum = Properties.Minimum;
            bar.Maximum = System.Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Value = System.Math.Max(bar.Minimum, System.Math.Min(bar.Maximum, Position));
            base.OnEditValueChanged();
        }
    }
}
