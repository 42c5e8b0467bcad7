/*
 * Dialog built in code with a spin editor, plus OK and Cancel buttons that close it with their
 * dialog results. The caller sets Mask, MinValue and MaxValue, presets Count, and reads Count
 * after OK. All four properties read or write the spin editor directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Dialog that asks for one whole number between MinValue and MaxValue.
    /// </summary>
    public class EditNumericForm : BaseForm
    {
        private SpinEdit countSpinEdit;
        private SimpleButton okSimpleButton;
        private SimpleButton cancelSimpleButton;

        public EditNumericForm()
        {
            InitializeComponent();
        }

        public ValidityData Mask
        {
            set { countSpinEdit.SetTextEditMask(value); }
        }

        public int MinValue
        {
            get { return (int)countSpinEdit.Properties.MinValue; }
            set { countSpinEdit.Properties.MinValue = value; }
        }

        public int MaxValue
        {
            get { return (int)countSpinEdit.Properties.MaxValue; }
            set { countSpinEdit.Properties.MaxValue = value; }
        }

        public int Count
        {
            // The spin editor's Value is a decimal, so the cast truncates any fraction, for
            // example 4.7 becomes 4.
            get { return (int)countSpinEdit.Value; }
            set { countSpinEdit.Value = value; }
        }

        private void InitializeComponent()
        {
            countSpinEdit = new SpinEdit();
            okSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            SuspendLayout();
            countSpinEdit.Location = new Point(12, 12);
            countSpinEdit.Size = new Size(168, 20);
            okSimpleButton.DialogResult = DialogResult.OK;
            okSimpleButton.Location = new Point(24, 44);
            okSimpleButton.Size = new Size(75, 23);
            okSimpleButton.Text = "OK";
            cancelSimpleButton.DialogResult = DialogResult.Cancel;
            cancelSimpleButton.Location = new Point(105, 44);
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.Text = "Cancel";
            AcceptButton = okSimpleButton;
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(192, 79);
            Controls.Add(countSpinEdit);
            Controls.Add(okSimpleButton);
            Controls.Add(cancelSimpleButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }
    }
}
