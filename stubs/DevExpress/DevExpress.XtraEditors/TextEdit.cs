// Stand-in for the DevExpress type DevExpress.XtraEditors.TextEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor: a text box inside the editor whose text is the edit value.</summary>
    public class TextEdit : BaseEdit
    {
        private bool showing;

        public TextEdit()
        {
            MaskBox = CreateMaskBox();
            MaskBox.Dock = DockStyle.Fill;
            MaskBox.TextChanged += (s, e) =>
            {
                if (showing) return;
                var parse = new ConvertEditValueEventArgs(ParseText(MaskBox.Text));
            Properties.RaiseParseEditValue(this, parse);
            EditValue = parse.Value;
                base.OnTextChanged(EventArgs.Empty);
            };
            MaskBox.KeyDown += (s, e) => OnKeyDown(e);
            MaskBox.KeyPress += (s, e) => OnKeyPress(e);
            MaskBox.KeyUp += (s, e) => OnKeyUp(e);
            MaskBox.Enter += (s, e) => OnEnter(e);
            MaskBox.Leave += (s, e) => OnLeave(e);
            MaskBox.MouseDown += (s, e) => OnMouseDown(e);
            MaskBox.Click += (s, e) => OnClick(e);
            Controls.Add(MaskBox);
            Size = new System.Drawing.Size(100, 20);
        }

        /// <summary>The inner text box.</summary>
        public TextBox MaskBox { get; }

        protected virtual TextBox CreateMaskBox()
        {
            return new TextBox();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        /// <summary>The edit value a typed text stands for; a text editor keeps the text itself.</summary>
        protected virtual object ParseText(string text)
        {
            return text;
        }

        /// <summary>The text shown for an edit value.</summary>
        protected virtual string FormatText(object value)
        {
            // Null and DBNull always show as empty text here, while DevExpress shows
            // Properties.NullText for them.
            return value == null || value is DBNull ? string.Empty : Properties.GetDisplayText(value);
        }

        protected override void OnEditValueChanged()
        {
            var text = FormatText(EditValue);
            if (MaskBox.Text != text)
            {
                showing = true;
                try { MaskBox.Text = text; } finally { showing = false; }
                base.OnTextChanged(EventArgs.Empty);
            }
            Properties.RaiseEditValueChanged(this);
            base.OnEditValueChanged();
        }

        protected internal override void OnPropertiesChanged()
        {
            MaskBox.ReadOnly = Properties.ReadOnly;
            // A MaxLength of 0 caps the text at 32767 characters here, whereas DevExpress reads 0
            // as no limit.
            MaskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            MaskBox.PasswordChar = Properties.PasswordChar;
            MaskBox.BorderStyle = Properties.BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            if (Properties.Appearance.Options.UseBackColor && !Properties.Appearance.BackColor.IsEmpty && Properties.Appearance.BackColor.A == 255)
                MaskBox.BackColor = Properties.Appearance.BackColor;
        }

        public override string Text
        {
            get { return MaskBox.Text; }
            set { MaskBox.Text = value; }
        }

        public int SelectionStart
        {
            get { return MaskBox.SelectionStart; }
            set { MaskBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return MaskBox.SelectionLength; }
            set { MaskBox.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return MaskBox.SelectedText; }
            set { MaskBox.SelectedText = value; }
        }

        public void Select(int start, int length)
        {
            MaskBox.Select(start, length);
        }

        public void SelectAll()
        {
            MaskBox.SelectAll();
        }

        public void DeselectAll()
        {
            MaskBox.DeselectAll();
        }

        public void Copy()
        {
            MaskBox.Copy();
        }
    }
}
