// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckButton (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors
{
    /// <summary>A button that stays pressed; buttons of one <see cref="GroupIndex"/> (not -1) release each other.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public int GroupIndex { get; set; } = -1;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (var other in Parent.Controls)
                        if (other is CheckButton button && button != this && button.GroupIndex == GroupIndex) button.Checked = false;
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        protected override void OnClick(EventArgs e)
        {
            Checked = GroupIndex >= 0 || !Checked;
            base.OnClick(e);
        }
    }
}
