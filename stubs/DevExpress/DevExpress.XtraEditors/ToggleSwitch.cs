// Stand-in for the DevExpress type DevExpress.XtraEditors.ToggleSwitch (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A two-state switch.</summary>
    public class ToggleSwitch : CheckEdit
    {
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemToggleSwitch();
        }

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.Caption = IsOn ? Properties.OnText : Properties.OffText;
        }
    }
}
