// Stand-in for the DevExpress type DevExpress.XtraEditors.ButtonEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor with buttons at its sides; a click on one raises <see cref="ButtonClick"/>.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel rightButtons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        private readonly FlowLayoutPanel leftButtons = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, WrapContents = false, Margin = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(rightButtons);
            Controls.Add(leftButtons);
            MaskBox.BringToFront();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add { Properties.ButtonPressed += value; }
            remove { Properties.ButtonPressed -= value; }
        }

        /// <summary>Presses <paramref name="button"/>: raises its Click and the editor's ButtonClick.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            button.PerformClick();
            OnClickButton(button);
        }

        /// <summary>What a pressed button does beyond raising the events.</summary>
        protected virtual void OnClickButton(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            rightButtons.Controls.Clear();
            leftButtons.Controls.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible) continue;
                // Each visible EditorButton becomes a flat WinForms Button docked at the editor's
                // left or right. DevExpress instead paints its editor buttons inside the editor
                // itself. A button without an image shows the text from ButtonText rather than a
                // DevExpress glyph.
                var button = new Button
                {
                    Text = editorButton.Image == null ? ButtonText(editorButton) : string.Empty,
                    Image = editorButton.Image,
                    Enabled = editorButton.Enabled && !Properties.ReadOnly,
                    Size = new Size(editorButton.Width > 0 ? editorButton.Width : 20, Height),
                    Margin = Padding.Empty,
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false,
                    Tag = editorButton
                };
                button.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                (editorButton.IsLeft ? leftButtons : rightButtons).Controls.Add(button);
            }
        }

        private static string ButtonText(EditorButton button)
        {
            switch (button.Kind)
            {
                case ButtonPredefines.Combo: return "\u25BE";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Left: return "<";
                case ButtonPredefines.Right: return ">";
                case ButtonPredefines.OK: return "OK";
                default: return button.Caption ?? string.Empty;
            }
        }
    }
}
