/*
 * Small fixed-size text prompt: the constructor builds the controls and then sets the caption, the
 * label and the starting text, and EditText reads the edited text back.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Asks for one line of text under a caption and a label, starting from the given text. OK
    /// closes it with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class DialogForm : BaseForm
    {
        private LabelControl label;
        private TextEdit textEdit;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;

        public DialogForm(string caption, string labelText, string text)
        {
            // This must run first, because label and textEdit stay null until InitializeComponent
            // creates them.
            InitializeComponent();
            Icon = AppConstants.AppIcon;
            Text = caption;
            label.Text = labelText;
            textEdit.Text = text;
        }

        public string EditText
        {
            get { return textEdit.Text; }
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter press OK and Escape press Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // label
            //
            this.label.Location = new System.Drawing.Point(12, 15);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(60, 13);
            //
            // textEdit
            //
            this.textEdit.Location = new System.Drawing.Point(78, 12);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(192, 20);
            this.textEdit.TabIndex = 0;
            //
            // okBtn
            //
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(114, 44);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(195, 44);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            //
            // DialogForm
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 79);
            this.Controls.Add(this.label);
            this.Controls.Add(this.textEdit);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
