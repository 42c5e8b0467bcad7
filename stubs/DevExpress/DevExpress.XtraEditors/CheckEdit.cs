// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box whose edit value is the repository item's checked/unchecked value.</summary>
    public class CheckEdit : BaseEdit
    {
        /// <summary>
        /// The check box is a WinForms CheckBox filling the editor, unlike DevExpress, whose
        /// CheckEdit paints its own glyph and caption. Caption, AllowGrayed and ReadOnly reach it
        /// only through OnPropertiesChanged.
        /// </summary>
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = true };
        private bool showing;

        public CheckEdit()
        {
            box.CheckStateChanged += (s, e) =>
            {
                if (showing) return;
                EditValue = box.CheckState == CheckState.Checked ? Properties.ValueChecked
                    : box.CheckState == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
            };
            Controls.Add(box);
            Size = new System.Drawing.Size(75, 19);
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get
            {
                if (Equals(EditValue, Properties.ValueChecked)) return CheckState.Checked;
                if (Equals(EditValue, Properties.ValueUnchecked)) return CheckState.Unchecked;
                return Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
            set
            {
                EditValue = value == CheckState.Checked ? Properties.ValueChecked
                    : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
            }
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        protected override void OnEditValueChanged()
        {
            showing = true;
            try { box.CheckState = CheckState; } finally { showing = false; }
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            // Checking one editor of a radio group index unchecks the others of its parent.
            if (Checked && Properties.RadioGroupIndex != -1 && Parent != null)
                foreach (Control other in Parent.Controls)
                    if (other != this && other is CheckEdit edit && edit.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        edit.Checked = false;
        }

        protected internal override void OnPropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.ThreeState = Properties.AllowGrayed;
            box.AutoCheck = !Properties.ReadOnly;
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }
    }
}
