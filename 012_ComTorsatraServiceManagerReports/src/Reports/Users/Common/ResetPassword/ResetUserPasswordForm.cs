/*
 * A dialog that resets a user's password. It shows whose password is changed and fills in a
 * generated one at load, which the user can regenerate or overwrite, and it lets the user choose
 * whether an email notification is sent. All data and actions go through the
 * ResetUserPasswordBean. On Reset the form validates the field, copies the password and send flag
 * into the bean, and calls its Save delegate. The outcome comes back through the
 * UpdateGUIAfterSaving callback that the constructor registers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    internal class ResetUserPasswordForm : BaseForm
    {
        private readonly ResetUserPasswordBean bean;
        /// <summary>
        /// Passed to PasswordUtils.GeneratePassword; it is a CryptoRandom, so its values come from
        /// RandomNumberGenerator rather than a seeded sequence.
        /// </summary>
        private readonly Random random;

        private IContainer components;
        private SimpleButton saveButton;
        private LabelControl messageLabel;
        private GroupControl groupControl;
        private SimpleButton cancelSimpleButton;
        private PanelControl notificationPanelControl;
        private LabelControl toUserLabelControl;
        private HyperLinkEdit emailHyperLinkEdit;
        private CheckEdit sendCheckEdit;
        private LabelControl newPasswordLabelControl;
        private HyperLinkEdit generateHyperLinkEdit;
        private TextEdit passwordTextEdit;
        private PanelControl sendNotificationPanelControl;
        private DXValidationProvider dxValidationProvider;

        /// <summary>
        /// Shared setup that the public constructor chains to before it stores the bean.
        /// </summary>
        private ResetUserPasswordForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);

            random = new CryptoRandom();
        }

        public ResetUserPasswordForm(ResetUserPasswordBean bean) : this()
        {
            this.bean = bean;

            // Registers the callback that ends a save; see UpdateGUIAfterSaving.
            bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;

            // The password must be non-empty after trimming and must then match the bean's
            // PasswordMask; both rules run when saveButton_Click calls Validate.
            dxValidationProvider
                .SetValidationRule(passwordTextEdit,
                    new ChainValidationRule(new TrimmedStringRequiredValidationRule(),
                        new RegExValidationRule(bean.PasswordMask)));
        }

        private string Password
        {
            get => (string)passwordTextEdit.EditValue;
            set => passwordTextEdit.EditValue = value;
        }

        private bool SendMail
        {
            get => sendCheckEdit.Checked;
            set => sendCheckEdit.Checked = value;
        }

        private void EnableSaving(bool enable) => saveButton.Enabled = enable;

        private void Generate() => Password = PasswordUtils.GeneratePassword(random);

        /// <summary>
        /// Invoke runs the body on the form's UI thread, so the callback may be raised from another
        /// thread. True closes the dialog, and false re-enables Reset so the user can try again.
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        private void ResetUserPasswordForm_Load(object sender, EventArgs e)
        {
            var userTypeText = bean.UserTypeText;
            messageLabel.Text += $"{userTypeText} {bean.Login} ({bean.FullName})";

            toUserLabelControl.Text += userTypeText;

            // Admins, and setups without email notification, get no Send option. SendMail is
            // cleared so the bean receives false, and the form shrinks by the panel's height (25
            // in the designer) so no gap is left.
            if (bean.IsAdmin || !bean.EmailNotificationEnabled)
            {
                notificationPanelControl.Visible = false;
                SendMail = false;

                Height -= notificationPanelControl.Height;
            }

            // Height is fixed, while width may range from half to double its loaded value; for
            // example, 360 allows 180 to 720.
            MinimumSize = new Size(Width / 2, Height);
            MaximumSize = new Size(Width * 2, Height);

            // Pre-fills the field so Reset can be pressed without typing.
            Generate();
        }

        private void generateHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the click as handled so the editor does not try to open its caption as a link.
            e.Handled = true;

            Generate();
        }

        private void emailHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            bean.EditTemplate?.Invoke();
        }

        private void sendCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The template link can be used only while Send is checked.
            sendNotificationPanelControl.Enabled = sendCheckEdit.Checked;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            bean.SendEmail = SendMail;
            bean.Password = Password;

            // Stays disabled until UpdateGUIAfterSaving re-enables it or closes the form, so one
            // click leads to one Save call.
            EnableSaving(false);

            bean.Save?.Invoke();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.saveButton = new SimpleButton();
            this.messageLabel = new LabelControl();
            this.groupControl = new GroupControl();
            this.generateHyperLinkEdit = new HyperLinkEdit();
            this.passwordTextEdit = new TextEdit();
            this.notificationPanelControl = new PanelControl();
            this.sendNotificationPanelControl = new PanelControl();
            this.toUserLabelControl = new LabelControl();
            this.emailHyperLinkEdit = new HyperLinkEdit();
            this.sendCheckEdit = new CheckEdit();
            this.newPasswordLabelControl = new LabelControl();
            this.cancelSimpleButton = new SimpleButton();
            this.dxValidationProvider = new DXValidationProvider(this.components);
            ((ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((ISupportInitialize)(this.generateHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.notificationPanelControl)).BeginInit();
            this.notificationPanelControl.SuspendLayout();
            ((ISupportInitialize)(this.sendNotificationPanelControl)).BeginInit();
            this.sendNotificationPanelControl.SuspendLayout();
            ((ISupportInitialize)(this.emailHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.sendCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new Point(192, 121);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Reset";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new Point(10, 28);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(132, 13);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "You will reset password for ";
            // 
            // groupControl
            // 
            this.groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl.Controls.Add(this.generateHyperLinkEdit);
            this.groupControl.Controls.Add(this.passwordTextEdit);
            this.groupControl.Controls.Add(this.notificationPanelControl);
            this.groupControl.Controls.Add(this.newPasswordLabelControl);
            this.groupControl.Controls.Add(this.messageLabel);
            this.groupControl.Location = new Point(11, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new Size(337, 96);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "Reset password";
            // 
            // generateHyperLinkEdit
            // 
            this.generateHyperLinkEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.generateHyperLinkEdit.EditValue = "Generate";
            this.generateHyperLinkEdit.Location = new Point(233, 46);
            this.generateHyperLinkEdit.Name = "generateHyperLinkEdit";
            this.generateHyperLinkEdit.Properties.AllowFocused = false;
            this.generateHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.generateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.generateHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.generateHyperLinkEdit.Size = new Size(57, 18);
            this.generateHyperLinkEdit.TabIndex = 3;
            this.generateHyperLinkEdit.OpenLink += new OpenLinkEventHandler(this.generateHyperLinkEdit_OpenLink);
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.passwordTextEdit.Location = new Point(90, 45);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.passwordTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.passwordTextEdit.Size = new Size(137, 20);
            this.passwordTextEdit.TabIndex = 2;
            // 
            // notificationPanelControl
            // 
            this.notificationPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.notificationPanelControl.BorderStyle = BorderStyles.NoBorder;
            this.notificationPanelControl.Controls.Add(this.sendNotificationPanelControl);
            this.notificationPanelControl.Controls.Add(this.sendCheckEdit);
            this.notificationPanelControl.Location = new Point(5, 69);
            this.notificationPanelControl.Name = "notificationPanelControl";
            this.notificationPanelControl.Size = new Size(330, 25);
            this.notificationPanelControl.TabIndex = 4;
            // 
            // sendNotificationPanelControl
            // 
            this.sendNotificationPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sendNotificationPanelControl.BorderStyle = BorderStyles.NoBorder;
            this.sendNotificationPanelControl.Controls.Add(this.toUserLabelControl);
            this.sendNotificationPanelControl.Controls.Add(this.emailHyperLinkEdit);
            this.sendNotificationPanelControl.Location = new Point(49, 1);
            this.sendNotificationPanelControl.Name = "sendNotificationPanelControl";
            this.sendNotificationPanelControl.Size = new Size(279, 24);
            this.sendNotificationPanelControl.TabIndex = 1;
            this.sendNotificationPanelControl.UseDisabledStatePainter = false;
            // 
            // toUserLabelControl
            // 
            this.toUserLabelControl.Location = new Point(93, 4);
            this.toUserLabelControl.Name = "toUserLabelControl";
            this.toUserLabelControl.Size = new Size(13, 13);
            this.toUserLabelControl.TabIndex = 1;
            this.toUserLabelControl.Text = "to ";
            // 
            // emailHyperLinkEdit
            // 
            this.emailHyperLinkEdit.EditValue = "email notification";
            this.emailHyperLinkEdit.Location = new Point(2, 1);
            this.emailHyperLinkEdit.Name = "emailHyperLinkEdit";
            this.emailHyperLinkEdit.Properties.AllowFocused = false;
            this.emailHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.emailHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.emailHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.emailHyperLinkEdit.Size = new Size(87, 18);
            this.emailHyperLinkEdit.TabIndex = 0;
            this.emailHyperLinkEdit.OpenLink += new OpenLinkEventHandler(this.emailHyperLinkEdit_OpenLink);
            // 
            // sendCheckEdit
            // 
            this.sendCheckEdit.EditValue = true;
            this.sendCheckEdit.Location = new Point(3, 2);
            this.sendCheckEdit.Name = "sendCheckEdit";
            this.sendCheckEdit.Properties.AllowFocused = false;
            this.sendCheckEdit.Properties.Caption = "Send";
            this.sendCheckEdit.Size = new Size(45, 19);
            this.sendCheckEdit.TabIndex = 0;
            this.sendCheckEdit.CheckedChanged += new EventHandler(this.sendCheckEdit_CheckedChanged);
            // 
            // newPasswordLabelControl
            // 
            this.newPasswordLabelControl.Location = new Point(10, 48);
            this.newPasswordLabelControl.Name = "newPasswordLabelControl";
            this.newPasswordLabelControl.Size = new Size(74, 13);
            this.newPasswordLabelControl.TabIndex = 1;
            this.newPasswordLabelControl.Text = "New password:";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelSimpleButton.Location = new Point(273, 121);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new Size(75, 23);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
            // 
            // ResetUserPasswordForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 156);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.saveButton);
            this.MaximizeBox = false;
            this.Name = "ResetUserPasswordForm";
            this.ShowIcon = false;
            this.Text = "Reset password";
            this.Load += new EventHandler(this.ResetUserPasswordForm_Load);
            ((ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            ((ISupportInitialize)(this.generateHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.notificationPanelControl)).EndInit();
            this.notificationPanelControl.ResumeLayout(false);
            ((ISupportInitialize)(this.sendNotificationPanelControl)).EndInit();
            this.sendNotificationPanelControl.ResumeLayout(false);
            this.sendNotificationPanelControl.PerformLayout();
            ((ISupportInitialize)(this.emailHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.sendCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A Random subclass whose overridden members draw from RandomNumberGenerator.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            private readonly RandomNumberGenerator rng = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                var bytes = new byte[8];
                rng.GetBytes(bytes);
                // Keeps the top 53 bits of a 64-bit value and divides by 2^53, giving a double in
                // [0, 1); for example, all bits set gives (2^53 - 1) / 2^53.
                return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
            }

            /// <summary>
            /// Sample is below 1, so the result lies between 0 and int.MaxValue - 1, which matches
            /// the range of Random.Next.
            /// </summary>
            public override int Next() => (int)(Sample() * int.MaxValue);

            public override void NextBytes(byte[] buffer) => rng.GetBytes(buffer);
        }
    }
}
