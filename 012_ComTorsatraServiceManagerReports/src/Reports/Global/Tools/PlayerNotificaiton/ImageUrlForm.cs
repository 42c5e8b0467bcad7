/*
 * Asks for an image URL in a small modal dialog and holds back the OK result until the trimmed
 * text is non-empty and passes the URL validator.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BizLogic;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using ServiceManager.UIComponents.BaseUIC;

    internal class ImageUrlForm : BaseForm
    {
        private readonly UrlValidator urlValidator;

        private IContainer components;
        private TextEdit textEdit;
        private LabelControl labelControl;
        private SimpleButton okSimpleButton;
        private SimpleButton cancelSimpleButton;
        private DXErrorProvider dxErrorProvider;

        public ImageUrlForm()
        {
            this.InitializeComponent();

            this.urlValidator = new UrlValidator();
        }

        public string Url => this.textEdit.Text.Trim();

        /// <summary>
        /// Disposing the container also releases the error provider, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button already carries DialogResult.OK, so the form closes unless this handler
        /// resets it to None; Enter goes through here too because OK is the accept button, while
        /// Cancel closes without checks.
        /// </summary>
        private void okSimpleButton_Click(object sender, EventArgs e)
        {
            // Cleared first so an error from an earlier attempt does not keep blocking a now-valid
            // URL.
            this.dxErrorProvider.ClearErrors();

            if (!string.IsNullOrWhiteSpace(this.Url))
            {
                if (!this.urlValidator.Validate(this.Url))
                {
                    this.dxErrorProvider.SetError(this.textEdit, "Image URL is invalid");
                }
            }
            else
            {
                this.dxErrorProvider.SetError(this.textEdit, "Image URL cant be empty");
            }

            if (this.dxErrorProvider.HasErrors)
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.textEdit = new TextEdit();
            this.labelControl = new LabelControl();
            this.okSimpleButton = new SimpleButton();
            this.cancelSimpleButton = new SimpleButton();
            this.dxErrorProvider = new DXErrorProvider(this.components);
            ((ISupportInitialize)this.textEdit.Properties).BeginInit();
            ((ISupportInitialize)this.dxErrorProvider).BeginInit();
            this.SuspendLayout();

            this.textEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textEdit.Location = new Point(74, 12);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new Size(269, 20);
            this.textEdit.TabIndex = 1;

            this.labelControl.Location = new Point(12, 15);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new Size(56, 13);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "Image URL:";

            this.okSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okSimpleButton.DialogResult = DialogResult.OK;
            this.okSimpleButton.Location = new Point(187, 38);
            this.okSimpleButton.Name = "okSimpleButton";
            this.okSimpleButton.Size = new Size(75, 23);
            this.okSimpleButton.TabIndex = 2;
            this.okSimpleButton.Text = "Ok";
            this.okSimpleButton.Click += this.okSimpleButton_Click;

            this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelSimpleButton.DialogResult = DialogResult.Cancel;
            this.cancelSimpleButton.Location = new Point(268, 38);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "Cancel";

            this.dxErrorProvider.ContainerControl = this;

            this.AcceptButton = this.okSimpleButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelSimpleButton;
            this.ClientSize = new Size(355, 73);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.okSimpleButton);
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.textEdit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ImageUrlForm";
            this.Text = "Image";
            ((ISupportInitialize)this.textEdit.Properties).EndInit();
            ((ISupportInitialize)this.dxErrorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
