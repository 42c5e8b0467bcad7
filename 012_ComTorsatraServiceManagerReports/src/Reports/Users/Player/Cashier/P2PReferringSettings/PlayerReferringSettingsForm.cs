/*
 * A dialog that shows one settings control per known promotion type, a pay-bonus checkbox and
 * Apply/Reset/Cancel buttons. It reads from and writes to the shared bean. Actual loading and
 * saving go through the bean's delegates, and results come back through its callbacks. Apply and
 * Reset start disabled and stay off while a request is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PlayerReferringSettingsForm : BaseForm
    {
        #region Private members

        private readonly PlayerReferringSettingsBean bean;
        private readonly ICollection<IPromotionSettingControl> controls;

        #endregion

        #region Constructors

        /// <summary>
        /// Called only by the bean constructor. Apply and Reset start disabled until the data load
        /// reports back.
        /// </summary>
        private PlayerReferringSettingsForm()
        {
            InitializeComponent();

            this.IncludeBarManager();

            EnableResetAndSaving(false);
            PayBonus = false;
        }

        #endregion

        public PlayerReferringSettingsForm(PlayerReferringSettingsBean bean)
            : this()
        {
            this.bean = bean;

            controls = new System.Collections.ObjectModel.Collection<IPromotionSettingControl>();

            var promoTypes = bean.PromoTypes;

            // Indexes start at 1 and count only the entries that get a control, so a skipped type
            // leaves no gap.
            int controlIndex = 1;
            foreach (var promotionSetting in bean.PromotionSettings)
            {
                IPromotionSettingControl promotionSettingControl;
                // Picks the control from the promo type. Types without a matching control are
                // skipped and are not saved from the form.
                if (promoTypes.P2PAccumulativeDeposit.Equals(promotionSetting.Type))
                {
                    promotionSettingControl = new AccumulativeDepositPromotionSettingControl();
                }
                else if(promoTypes.P2PEarnedCp.Equals(promotionSetting.Type))
                {
                    promotionSettingControl = new EarnCPPromotionSettingsControl();
                }
                else if(promoTypes.P2PGiveABonus.Equals(promotionSetting.Type))
                {
                    promotionSettingControl = new GiveBonusPromotionSettingControl();
                }
                else
                {
                    continue;
                }

                // Each control registers its validators on the shared provider, so a single
                // Validate call on Apply checks all of them.
                promotionSettingControl.SetValidationProvider(dxValidationProvider);

                promotionSetting.Index = controlIndex++;

                promotionSettingControl.Init(promotionSetting);

                controls.Add(promotionSettingControl);

                flowLayoutPanel.Controls.Add((Control) promotionSettingControl);
            }

            // Loading is added with += and saving is assigned. Each callback marshals its work to
            // the UI thread.
            this.bean.UpdateGUIAfterLoading += UpdateGUIAfterLoading;
            this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
        }

        private bool PayBonus
        {
            get { return payBonusCheckEdit.Checked; }
            set { payBonusCheckEdit.Checked = value; }
        }

        private void EnableSaving(bool enable)
        {
            saveSimpleButton.Enabled = enable;
        }

        private void EnableReset(bool enable)
        {
            resetSimpleButton.Enabled = enable;
        }

        private void EnableResetAndSaving(bool enable)
        {
            EnableReset(enable);
            EnableSaving(enable);
        }

        /// <summary>
        /// Reset is enabled after any load result. Apply is enabled only when loading succeeded,
        /// and only then is the checkbox filled from the bean.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                EnableReset(true);

                if (isLoaded)
                {
                    PayBonus = bean.PayBonus;

                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// Closes the dialog after a successful save. On failure it enables both buttons again so
        /// the user can retry.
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
                    EnableResetAndSaving(true);
                }
            }));
        }

        /// <summary>
        /// Player mode hides the delete-for-all option and shows Reset. Common mode does the
        /// reverse.
        /// </summary>
        private void PlayerReferringSettingsForm_Load(object sender, EventArgs e)
        {
            if (bean.PlayerLogin != null)
            {
                Text = $"P2P referring settings for {bean.PlayerLogin} ({bean.PlayerFullname})";
                deletePersonalSettingsControl.ShowDeleteCheckEdit(false);
                resetSimpleButton.Visible = true;
            }
            else
            {
                deletePersonalSettingsControl.ShowDeleteCheckEdit(true);
                resetSimpleButton.Visible = false;
                Text = "Common P2P referring settings";
            }

            // Grows the form by the panel's height and caps it at 600. For example, with a height
            // of 150 and a 500-pixel panel, the sum is 650, so the height becomes 600. Auto-size
            // is turned off so the panel scrolls inside the smaller space.
            Height = Height + flowLayoutPanel.Height;
            if (Height > 600)
            {
                flowLayoutPanel.AutoSize = false;
                Height = 600;
            }

            // Fixes the size reached here as the smallest allowed size.
            MinimumSize = new Size(Width, Height);
        }

        /// <summary>
        /// When validation fails, focus goes to the first invalid control and nothing is saved.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            if (dxValidationProvider.Validate() == false)
            {
                var invalidControls = dxValidationProvider.GetInvalidControls();
                if (invalidControls.Count > 0)
                {
                    invalidControls[0].Focus();
                }

                return;
            }

            bean.PayBonus = PayBonus;
            bean.DeletePersonalSettingsForAllUsers = deletePersonalSettingsControl.DeletePersonalSettings;

            // Promotion controls write their values back only when bonuses are paid. Otherwise
            // their edits are not written back before the save.
            if (bean.PayBonus)
            {
                foreach (var promotionSettingControl in controls)
                {
                    promotionSettingControl.Save();
                }
            }

            // Disables the buttons before the asynchronous save. UpdateGUIAfterSaving enables them
            // again or closes the form.
            EnableResetAndSaving(false);
            bean.Save?.Invoke();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Promotion controls can be edited only while the pay-bonus box is checked.
        /// </summary>
        private void payBonusCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            flowLayoutPanel.Enabled = payBonusCheckEdit.Checked;
        }

        private void resetSimpleButton_Click(object sender, EventArgs e)
        {
            EnableResetAndSaving(false);
            bean.Reset?.Invoke();
        }

        /// <summary>
        /// Notifies the caller only when the close reason is UserClosing.
        /// </summary>
        private void PlayerReferringSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                bean.OnCancel?.Invoke();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            flowLayoutPanel = new FlowLayoutPanel();
            payBonusCheckEdit = new CheckEdit();
            cancelSimpleButton = new SimpleButton();
            saveSimpleButton = new SimpleButton();
            bonusSettingsGroupControl = new GroupControl();
            resetSimpleButton = new SimpleButton();
            dxValidationProvider = new DXValidationProvider(components);
            deletePersonalSettingsControl = new DeletePersonalSettingsControl();
            ((ISupportInitialize) (payBonusCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize) (bonusSettingsGroupControl)).BeginInit();
            bonusSettingsGroupControl.SuspendLayout();
            ((ISupportInitialize) (dxValidationProvider)).BeginInit();
            SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                        | AnchorStyles.Left)
                                                       | AnchorStyles.Right)));
            flowLayoutPanel.AutoScroll = true;
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.Location = new Point(3, 50);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(676, 0);
            flowLayoutPanel.TabIndex = 1;
            flowLayoutPanel.WrapContents = false;
            // 
            // payBonusCheckEdit
            // 
            payBonusCheckEdit.EditValue = true;
            payBonusCheckEdit.Location = new Point(5, 25);
            payBonusCheckEdit.Name = "payBonusCheckEdit";
            payBonusCheckEdit.Properties.AutoWidth = true;
            payBonusCheckEdit.Properties.Caption =
                "Pay bonuses for P2P referring (promotions should be completed by referred player; promotions are started one by one in order)";
            payBonusCheckEdit.Size = new Size(636, 19);
            payBonusCheckEdit.TabIndex = 0;
            payBonusCheckEdit.CheckedChanged += payBonusCheckEdit_CheckedChanged;
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            cancelSimpleButton.Location = new Point(616, 82);
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.TabIndex = 5;
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += cancelSimpleButton_Click;
            // 
            // saveSimpleButton
            // 
            saveSimpleButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            saveSimpleButton.Location = new Point(535, 82);
            saveSimpleButton.Name = "saveSimpleButton";
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.TabIndex = 4;
            saveSimpleButton.Text = "Apply";
            saveSimpleButton.Click += saveSimpleButton_Click;
            // 
            // bonusSettingsGroupControl
            // 
            bonusSettingsGroupControl.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                                  | AnchorStyles.Left)
                                                                 | AnchorStyles.Right)));
            bonusSettingsGroupControl.Controls.Add(payBonusCheckEdit);
            bonusSettingsGroupControl.Controls.Add(flowLayoutPanel);
            bonusSettingsGroupControl.Location = new Point(9, 12);
            bonusSettingsGroupControl.Name = "bonusSettingsGroupControl";
            bonusSettingsGroupControl.Size = new Size(682, 52);
            bonusSettingsGroupControl.TabIndex = 6;
            bonusSettingsGroupControl.Text = "Bonus settings";
            // 
            // resetSimpleButton
            // 
            resetSimpleButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            resetSimpleButton.Location = new Point(444, 82);
            resetSimpleButton.Name = "resetSimpleButton";
            resetSimpleButton.Size = new Size(85, 23);
            resetSimpleButton.TabIndex = 7;
            resetSimpleButton.Text = "Reset to default";
            resetSimpleButton.Visible = false;
            resetSimpleButton.Click += resetSimpleButton_Click;
            // 
            // dxValidationProvider
            // 
            dxValidationProvider.ValidateHiddenControls = false;
            // 
            // deletePersonalSettingsControl
            // 
            deletePersonalSettingsControl.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            deletePersonalSettingsControl.DeletePersonalSettings = false;
            deletePersonalSettingsControl.Location = new Point(9, 82);
            deletePersonalSettingsControl.Name = "deletePersonalSettingsControl";
            deletePersonalSettingsControl.Size = new Size(482, 21);
            deletePersonalSettingsControl.TabIndex = 2;
            // 
            // PlayerReferringSettingsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 116);
            Controls.Add(resetSimpleButton);
            Controls.Add(bonusSettingsGroupControl);
            Controls.Add(deletePersonalSettingsControl);
            Controls.Add(cancelSimpleButton);
            Controls.Add(saveSimpleButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PlayerReferringSettingsForm";
            ShowIcon = false;
            Text = "Referee bonuses";
            FormClosed += PlayerReferringSettingsForm_FormClosed;
            Load += PlayerReferringSettingsForm_Load;
            ((ISupportInitialize) (payBonusCheckEdit.Properties)).EndInit();
            ((ISupportInitialize) (bonusSettingsGroupControl)).EndInit();
            bonusSettingsGroupControl.ResumeLayout(false);
            bonusSettingsGroupControl.PerformLayout();
            ((ISupportInitialize) (dxValidationProvider)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;

        private CheckEdit payBonusCheckEdit;
        private SimpleButton cancelSimpleButton;
        private SimpleButton saveSimpleButton;
        private DeletePersonalSettingsControl deletePersonalSettingsControl;
        private FlowLayoutPanel flowLayoutPanel;
        private GroupControl bonusSettingsGroupControl;
        private SimpleButton resetSimpleButton;
        private DXValidationProvider dxValidationProvider;
    }
}
