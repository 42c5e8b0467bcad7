// Stand-in for the DevExpress type DevExpress.XtraEditors.RadioGroup (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Radio buttons, one per option; the checked option's value is the edit value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private bool showing;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            Controls.Add(panel);
        }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>The index of the checked option (-1 when none); setting it makes its value the edit value.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) return;
                selectedIndex = value;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnEditValueChanged()
        {
            if (selectedIndex < 0 || selectedIndex >= Properties.Items.Count || !Equals(Properties.Items[selectedIndex].Value, EditValue))
            {
                selectedIndex = -1;
                for (var i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, EditValue)) { selectedIndex = i; break; }
                ShowSelection();
            }
            base.OnEditValueChanged();
        }

        private void ShowSelection()
        {
            showing = true;
            try
            {
                for (var i = 0; i < panel.Controls.Count; i++)
                    ((RadioButton)panel.Controls[i]).Checked = i == selectedIndex;
            }
            finally
            {
                showing = false;
            }
        }

        protected internal override void OnPropertiesChanged()
        {
            panel.Controls.Clear();
            for (var i = 0; i < Properties.Items.Count; i++)
            {
                var index = i;
                // ReadOnly disables every button here, so they draw greyed, while DevExpress keeps
                // a read-only editor's normal look and only blocks changes.
                var button = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, Enabled = Properties.Items[i].Enabled && !Properties.ReadOnly };
                button.CheckedChanged += (s, e) =>
                {
                    if (!showing && ((RadioButton)s).Checked) SelectedIndex = index;
                };
                panel.Controls.Add(button);
            }
            ShowSelection();
        }
    }
}
