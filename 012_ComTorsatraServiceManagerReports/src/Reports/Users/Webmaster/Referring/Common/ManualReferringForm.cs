/*
 * Dialog that refers a player or affiliate to a referrer. It reads its texts and campaigns from a
 * ManualReferringBean and reacts to the bean's callbacks. The bean's update delegates refresh the
 * combo and the error state on the form's thread. Pressing Refer stores the chosen campaign, runs
 * Validate, locks the inputs and calls OnReferUser. OnReferFinished then either closes the form or
 * unlocks it, and OnErrorOccured shows the message and closes it. InitForm must run after the
 * bean's strings are set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
    internal class ManualReferringForm : BaseForm
    {
        private readonly ManualReferringBean bean;

        private IContainer components;

        protected SimpleButton cancelButton;

        protected SimpleButton referButton;

        private LabelControl referrerLabel;

        private ComboBoxEdit campaignCombo;

        private LabelControl referrerTextLabelControl;

        private LabelControl campaignLabelControl;

        private LabelControl userLoginLabelControl;

        private PopupContainerEdit userPopupContainerEdit;

        private DXErrorProvider errorProvider;

        private ManualReferringForm()
        {
            InitializeComponent();
        }

        public ManualReferringForm(ManualReferringBean bean) : this()
        {
            this.bean = bean;
            this.bean.OnCampaignsUpdated += OnCampaignsUpdated;
            this.bean.OnReferralUpdated += OnReferralUpdated;
            this.bean.OnReferFinished += OnReferFinished;
            this.bean.OnErrorOccured += OnErrorOccured;
            // The FindUserView is built on this form's popup edit but stored in the bean, so the
            // driving code can read the chosen user from there.
            this.bean.FindUserView = new FindUserView(userPopupContainerEdit)
            {
                UserTypeVisible = false
            };
        }

        /// <summary>
        /// Shows the form non-modally, so InitForm returns at once and the rest of the flow runs
        /// through the bean's callbacks.
        /// </summary>
        public void InitForm()
        {
            Text = $"Refer {bean.ReferralUserType} to {bean.ReferrerUserType}";
            referrerLabel.Text = bean.ReferrerInfo;
            userLoginLabelControl.Text = bean.IsSubReffering ? "Referral:" : "Player login:";
            Show();
        }

        private void OnCampaignsUpdated()
        {
            // Invoke runs UpdateCampaigns synchronously on the form's thread, so the bean may
            // raise this callback from any thread.
            Invoke(new MethodInvoker(UpdateCampaigns));
        }

        private void OnReferralUpdated()
        {
            Invoke(new MethodInvoker(UpdateReferral));
        }

        /// <summary>
        /// On success the form closes. On failure the inputs are unlocked, and Refer is enabled
        /// again only if a referral is still set.
        /// </summary>
        private void OnReferFinished(bool isReferDone)
        {
            Invoke(new MethodInvoker(delegate
            {
                if (isReferDone)
                {
                    Close();
                    return;
                }

                EnableControls();
                referButton.Enabled = !string.IsNullOrEmpty(bean.ReferralInfo);
            }));
        }

        private void OnErrorOccured(string errorMessage)
        {
            Invoke(new MethodInvoker(delegate
            {
                MessageHelper.ShowErrorMessage(errorMessage);
                Close();
            }));
        }

        /// <summary>
        /// Clearing first stops repeated updates from adding duplicate items. An empty list leaves
        /// the combo with nothing selected, and otherwise the first campaign is selected.
        /// </summary>
        private void UpdateCampaigns()
        {
            campaignCombo.Properties.Items.Clear();
            if (bean.Campaigns == null || bean.Campaigns.Count == 0)
            {
                return;
            }

            foreach (CollectionItem<BLAgentCampaign> campaign in bean.Campaigns)
            {
                campaignCombo.Properties.Items.Add(campaign);
            }

            campaignCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// The checks run in priority order. A self-referral wins even when AlreadyReferredInfo is
        /// also set, and only when both checks pass are the errors cleared and Refer enabled for a
        /// non-empty referral.
        /// </summary>
        private void UpdateReferral()
        {
            if (bean.ReferToItself)
            {
                errorProvider.SetError(userPopupContainerEdit, Resources.CANNOT_REFER_AFFILIATE_TO_ITSELF);
                referButton.Enabled = false;
            }
            else if (!string.IsNullOrEmpty(bean.AlreadyReferredInfo))
            {
                string error = string.Format("{0} already referred to {1}", bean.AlreadyReferredInfo, bean.ReferrerInfo);
                errorProvider.SetError(userPopupContainerEdit, error);
                referButton.Enabled = false;
            }
            else
            {
                errorProvider.ClearErrors();
                referButton.Enabled = !string.IsNullOrEmpty(bean.ReferralInfo);
            }

            // EnableControls does not touch referButton, so the enabled state chosen above stays
            // as it is.
            EnableControls();
        }

        private void EnableControls()
        {
            userPopupContainerEdit.Enabled = true;
            campaignCombo.Enabled = true;
        }

        private void DisableControls()
        {
            userPopupContainerEdit.Enabled = false;
            campaignCombo.Enabled = false;
            referButton.Enabled = false;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void referButton_Click(object sender, EventArgs e)
        {
            // The chosen campaign is stored before Validate runs, so the validator sees it. With
            // nothing selected it is null.
            bean.SelectedCampaign = (CollectionItem<BLAgentCampaign>)campaignCombo.SelectedItem;
            // A missing Validate delegate counts as passing.
            if (bean.Validate != null && !bean.Validate())
            {
                return;
            }

            // The inputs are locked before OnReferUser so the user cannot start a second refer
            // while one is running. OnReferFinished unlocks them.
            DisableControls();
            if (bean.OnReferUser != null)
            {
                bean.OnReferUser();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the same four handlers attached in the constructor, so the bean stops
            // calling back into a disposed form.
            if (disposing && bean != null)
            {
                bean.OnCampaignsUpdated -= OnCampaignsUpdated;
                bean.OnReferralUpdated -= OnReferralUpdated;
                bean.OnReferFinished -= OnReferFinished;
                bean.OnErrorOccured -= OnErrorOccured;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Refer starts disabled and stays so until UpdateReferral or
        /// OnReferFinished finds a usable referral.
        /// </summary>
        private void InitializeComponent()
        {
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            referButton = new DevExpress.XtraEditors.SimpleButton();
            referrerLabel = new DevExpress.XtraEditors.LabelControl();
            campaignCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            referrerTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            campaignLabelControl = new DevExpress.XtraEditors.LabelControl();
            userLoginLabelControl = new DevExpress.XtraEditors.LabelControl();
            userPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            campaignCombo.Properties.BeginInit();
            userPopupContainerEdit.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            base.SuspendLayout();
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.Location = new System.Drawing.Point(289, 82);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 10;
            cancelButton.Text = "Cancel";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            referButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            referButton.Enabled = false;
            referButton.Location = new System.Drawing.Point(208, 82);
            referButton.Name = "referButton";
            referButton.Size = new System.Drawing.Size(75, 23);
            referButton.TabIndex = 9;
            referButton.Text = "Refer";
            referButton.Click += new System.EventHandler(referButton_Click);
            referrerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            referrerLabel.Location = new System.Drawing.Point(80, 8);
            referrerLabel.Name = "referrerLabel";
            referrerLabel.Size = new System.Drawing.Size(284, 20);
            referrerLabel.TabIndex = 1;
            referrerLabel.Text = "referrer";
            campaignCombo.Location = new System.Drawing.Point(80, 32);
            campaignCombo.Name = "campaignCombo";
            campaignCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            campaignCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            campaignCombo.Size = new System.Drawing.Size(284, 20);
            campaignCombo.TabIndex = 3;
            referrerTextLabelControl.Location = new System.Drawing.Point(12, 11);
            referrerTextLabelControl.Name = "referrerTextLabelControl";
            referrerTextLabelControl.Size = new System.Drawing.Size(45, 13);
            referrerTextLabelControl.TabIndex = 0;
            referrerTextLabelControl.Text = "Referrer:";
            campaignLabelControl.Location = new System.Drawing.Point(12, 35);
            campaignLabelControl.Name = "campaignLabelControl";
            campaignLabelControl.Size = new System.Drawing.Size(51, 13);
            campaignLabelControl.TabIndex = 2;
            campaignLabelControl.Text = "Campaign:";
            userLoginLabelControl.Location = new System.Drawing.Point(12, 59);
            userLoginLabelControl.Name = "userLoginLabelControl";
            userLoginLabelControl.Size = new System.Drawing.Size(62, 13);
            userLoginLabelControl.TabIndex = 4;
            userLoginLabelControl.Text = "Player Login:";
            userPopupContainerEdit.Location = new System.Drawing.Point(80, 56);
            userPopupContainerEdit.Name = "userPopupContainerEdit";
            userPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            userPopupContainerEdit.Size = new System.Drawing.Size(284, 20);
            userPopupContainerEdit.TabIndex = 12;
            errorProvider.ContainerControl = this;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(376, 117);
            base.Controls.Add(userPopupContainerEdit);
            base.Controls.Add(userLoginLabelControl);
            base.Controls.Add(campaignLabelControl);
            base.Controls.Add(referrerTextLabelControl);
            base.Controls.Add(referButton);
            base.Controls.Add(cancelButton);
            base.Controls.Add(referrerLabel);
            base.Controls.Add(campaignCombo);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ManualReferringForm";
            base.ShowIcon = false;
            Text = "ManualReferringForm";
            campaignCombo.Properties.EndInit();
            userPopupContainerEdit.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            base.ResumeLayout(false);
            PerformLayout();
        }
    }
}
