/*
 * Builds a fixed-size confirmation dialog in code, centred on its parent. It holds a message
 * label, a Force check box, and OK and Cancel buttons that close the form with their dialog
 * results. The caller sets Message before showing the dialog and reads IsForced after it closes.
 * AcceptButton and CancelButton map Enter and Escape to OK and Cancel.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks to confirm closing a table. The table can be closed at once, even with a game running,
    /// when Force is checked.
    /// </summary>
    public class CloseTableForm : BaseForm
    {
        private readonly LabelControl messageLabelControl;
        private readonly CheckEdit forceCheckEdit;

        public CloseTableForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 110);

            // Vertical auto-size keeps the width at 296, so a long message wraps onto more lines
            // instead of widening the form.
            messageLabelControl = new LabelControl { Location = new System.Drawing.Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Width = 296 };
            forceCheckEdit = new CheckEdit { Location = new System.Drawing.Point(12, 44), Width = 296, Text = "Force close (do not wait for the current game to finish)" };
            var okSimpleButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(152, 76) };
            var cancelSimpleButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(233, 76) };
            Controls.AddRange(new Control[] { messageLabelControl, forceCheckEdit, okSimpleButton, cancelSimpleButton });
            AcceptButton = okSimpleButton;
            CancelButton = cancelSimpleButton;
        }

        public string Message
        {
            get => messageLabelControl.Text;
            set => messageLabelControl.Text = value;
        }

        /// <summary>
        /// Reads the check box directly, so it also holds the last state after Cancel; check the
        /// dialog result together with it.
        /// </summary>
        public bool IsForced => forceCheckEdit.Checked;
    }
}
