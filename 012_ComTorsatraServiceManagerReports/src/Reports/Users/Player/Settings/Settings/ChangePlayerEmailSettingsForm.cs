/*
 * Modal confirmation dialog that shows a caption and a message. Continue closes it with OK and
 * Cancel closes it with Cancel, which is the result the caller checks after ShowDialog.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class ChangePlayerEmailSettingsForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl;
        private SimpleButton continueButton;
        private SimpleButton cancelButton;

        #region Using Desinger

        private ChangePlayerEmailSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the private constructor so the designer-built controls exist before the
        /// caption and label text are set. Touching labelControl before InitializeComponent would
        /// dereference a null field.
        /// </summary>
        public ChangePlayerEmailSettingsForm(string caption, string message) : this()
        {
            SetText(caption);
            labelControl.Text = message;
        }

        private void SetText(string text)
        {
            Text = text;
        }

        #endregion

        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.continueButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(12, 12);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(0, 13);
            this.labelControl.TabIndex = 0;
            // 
            // continueButton
            // 
            this.continueButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.continueButton.Location = new System.Drawing.Point(146, 44);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(75, 23);
            this.continueButton.TabIndex = 1;
            this.continueButton.Text = "Continue";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(227, 44);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // EnablePlayerEmailSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 79);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.labelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EnablePlayerEmailSettingsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
