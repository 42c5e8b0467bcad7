/*
 * A dialog that edits one remote activity entry and writes it back into a RemoteActivityBean,
 * which holds the data and the Save, UpdateActivities and WalletChanged delegates. The public
 * constructor hands the bean two callbacks into this form, and on Load the form fills the
 * remote-system list and copies the bean's values into the editors. Picking a remote system
 * refreshes the activity and wallet lists; picking an activity shows only the layout items its
 * type uses; picking a wallet pushes it to the bean and shows the bean's currency code beside
 * every amount. Save validates, copies only the fields of the chosen activity type into the bean,
 * disables itself and calls bean.Save, after which the bean calls UpdateGUIAfterSaving to close
 * the form or re-enable saving.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors.DXErrorProvider;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    internal partial class RemoteActivityForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
        private readonly RemoteActivityBean bean;
        /// <summary>
        /// Width right after InitializeComponent; AllignVerticalSize uses it as the minimum width
        /// so later resizing never makes the form narrower than its designed size.
        /// </summary>
        private readonly int initialWidth;
        private readonly FindUserView findUserView;

        /// <summary>
        /// Does all control setup; the public constructor chains here before it assigns the bean.
        /// </summary>
        private RemoteActivityForm()
        {
            this.InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);

            initialWidth = this.Width;

            // Clears the designer's "wallet" placeholder text, so no currency shows until
            // walletComboBoxEdit_SelectedIndexChanged fills in the bean's currency code.
            this.amountWalletLabelControl.Text = string.Empty;
            this.betWalletLabelControl.Text = string.Empty;
            this.bonusBetWalletLabelControl.Text = string.Empty;
            this.winWalletLabelControl.Text = string.Empty;
            this.houseRevenueWalletLabelControl.Text = string.Empty;

            // Save stays disabled until EnableSaving(true) is called, either through the delegate
            // given to the bean or by UpdateGUIAfterSaving after a failed save.
            EnableSaving(false);

            ValidityData moneyValidation = LocalValidityMasks.Currency;

            DevExpressControlHelper.SetTextEditMask(this.winTextEdit, moneyValidation);
            DevExpressControlHelper.SetTextEditMask(this.betTextEdit, moneyValidation);
            DevExpressControlHelper.SetTextEditMask(this.bonusBetTextEdit, moneyValidation);
            DevExpressControlHelper.SetTextEditMask(this.amountTextEdit, moneyValidation);
            DevExpressControlHelper.SetTextEditMask(this.houseRevenueTextEdit, moneyValidation);

            // The comment's maximum length is taken from the Chars256 validity mask.
            this.commentMemoEdit.Properties.MaxLength = LocalValidityMasks.Chars256.Length;

            // amountTextEdit is the only editor with a validation rule. Since the designer sets
            // ValidateHiddenControls to false, this rule does not block saving while the amount
            // group is hidden for game activities.
            this.dxValidationProvider.SetValidationRule(this.amountTextEdit, new NullValidationRule());

            // The player login popup searches players and hides the user-type choice.
            findUserView = new FindUserView(playerLoginPopupContainerEdit) { ObjectType = "players", UserTypeVisible = false };
        }

        public RemoteActivityForm(RemoteActivityBean bean)
            :this()
        {
            this.bean = bean;

            // Assign delegates
            bean.UpdateGuiAfterSaving = new BoolHandler(this.UpdateGUIAfterSaving);
            // From here on the bean holds references to this form's methods and can enable saving
            // or report a finished save.
            bean.EnableSaving = new BoolHandler(this.EnableSaving);
        }

        public FindUserView FindUserView { get { return findUserView; } }

        private string Comment
        {
            get { return this.commentMemoEdit.Text; }
            set { this.commentMemoEdit.Text = value; }
        }

        private decimal HouseRevenue
        {
            // Unboxes EditValue directly, so the editor must hold a decimal when read; Load sets
            // one in each money editor before any save.
            get { return (decimal)this.houseRevenueTextEdit.EditValue; }
            set { this.houseRevenueTextEdit.EditValue = value; }
        }

        private decimal Win
        {
            get { return (decimal)this.winTextEdit.EditValue; }
            set { this.winTextEdit.EditValue = value; }
        }

        private decimal Bet
        {
            get { return (decimal)this.betTextEdit.EditValue; }
            set { this.betTextEdit.EditValue = value; }
        }

        private decimal BonusBet
        {
            get { return (decimal)this.bonusBetTextEdit.EditValue; }
            set { this.bonusBetTextEdit.EditValue = value; }
        }

        private decimal Amount
        {
            get { return (decimal)this.amountTextEdit.EditValue; }
            set { this.amountTextEdit.EditValue = value; }
        }

        private BLWalletType SelectedWalletType
        {
            get { return (BLWalletType)this.walletComboBoxEdit.SelectedItem; }
            set { this.walletComboBoxEdit.SelectedItem = value; }
        }

        private RemoteActivityBean.ActivityItem SelectedActivity
        {
            get { return (RemoteActivityBean.ActivityItem)this.activityComboBoxEdit.SelectedItem; }
        }

        /// <summary>
        /// Clearing first keeps repeated remote-system changes from piling up duplicate wallets.
        /// Restoring the bean's wallet afterwards can raise SelectedIndexChanged, which updates the
        /// currency labels.
        /// </summary>
        private void AddWalletTypes()
        {
            this.walletComboBoxEdit.Properties.Items.Clear();
            this.walletComboBoxEdit.Properties.Items.AddRange(bean.WalletTypes);

            this.SelectedWalletType = bean.SelectedWalletType;
        }

        #region Events

        /// <summary>
        /// Disables or enabled the save button
        /// </summary>
        private void EnableSaving(bool enable)
        {
            this.saveButton.Enabled = enable;
        }

        /// <summary>
        /// Called from the bean when saving has finished
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            // Invoke runs the body on the form's UI thread, so the bean may call this from another
            // thread. True closes the form; false re-enables Save so the user can retry.
            this.Invoke((MethodInvoker)delegate()
            {
                if (isLoaded)
                {
                    this.Close();
                }
                else
                {
                    this.EnableSaving(true);
                }
            });
        }

        private void AllignVerticalSize()
        {
            // Height is cut to a quarter and the minimum height set to 0, so the form can shrink
            // before AlignVerticalSize adjusts it to the root layout group; the width still cannot
            // fall below initialWidth.
            this.Height = this.Height / 4;

            this.MinimumSize = new System.Drawing.Size(initialWidth, 0);
            DevExpressControlHelper.AlignVerticalSize(this, this.layoutControlGroup);
        }

        private void ReportActivityForm_Load(object sender, System.EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems<BLBaseGUID>(bean.RemoteSystems, this.remoteSystemComboBoxEdit);

            this.Comment = bean.Comment;
            this.HouseRevenue = bean.HouseRevenue;
            this.Win = bean.Win;
            this.Bet = bean.Bet;
            this.BonusBet = bean.BonusBet;
            this.Amount = bean.Amount;
        }

        private void remoteSystemComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Syncs the bean's remote-system selection with the combo before UpdateActivities, so
            // the refreshed ActivityItems belong to that system. Setting SelectedIndex to 0 then
            // raises activityComboBoxEdit_SelectedValueChanged, which rearranges the layout.
            ComboHelper.SelectComboDictionaryItem(bean.RemoteSystems, this.remoteSystemComboBoxEdit);

            if (bean.UpdateActivities != null)
            {
                bean.UpdateActivities();
            }

            this.activityComboBoxEdit.Properties.Items.Clear();
            this.activityComboBoxEdit.Properties.Items.AddRange(bean.ActivityItems);
            this.activityComboBoxEdit.SelectedIndex = 0;

            AddWalletTypes();
        }

        private void activityComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Each case first restores the hidden items it needs and then hides the rest. Other
            // shows wallet and amount; CasinoGames shows bet, bonus bet and win; ClubGames shows
            // those plus house revenue.
            switch (this.SelectedActivity.Type)
            {
                case RemoteActivityBean.ActivityType.Other:

                    if (this.playersWalletLayoutControlItem.IsHidden)
                    {
                        this.playersWalletLayoutControlItem.RestoreFromCustomization(this.activityLayoutControlItem, DevExpress.XtraLayout.Utils.InsertType.Bottom);
                    }

                    if (this.amountLayoutControlGroup.IsHidden)
                    {
                        // The wallet item has to be restored first, because the amount group is
                        // inserted directly below it.
                        this.amountLayoutControlGroup.RestoreFromCustomization(this.playersWalletLayoutControlItem, DevExpress.XtraLayout.Utils.InsertType.Bottom);
                    }

                    this.layoutControl.HideItem(this.clubGamesSettingsLayoutControlGroup);
                    break;

                case RemoteActivityBean.ActivityType.CasinoGames:

                    if (this.clubGamesSettingsLayoutControlGroup.IsHidden)
                    {
                        this.clubGamesSettingsLayoutControlGroup.RestoreFromCustomization(this.amountLayoutControlGroup, DevExpress.XtraLayout.Utils.InsertType.Bottom);
                    }

                    this.layoutControl.HideItem(this.playersWalletLayoutControlItem);
                    this.layoutControl.HideItem(this.amountLayoutControlGroup);
                    this.layoutControl.HideItem(this.houseRevenueLayoutControlGroup);

                    // For game activities the wallet combo is hidden but still forced to the
                    // activity's wallet, which raises SelectedIndexChanged and updates the bean
                    // and the currency labels.
                    this.SelectedWalletType = this.SelectedActivity.Wallet;
                    break;

                case RemoteActivityBean.ActivityType.ClubGames:

                    if (this.clubGamesSettingsLayoutControlGroup.IsHidden)
                    {
                        this.clubGamesSettingsLayoutControlGroup.RestoreFromCustomization(this.amountLayoutControlGroup, DevExpress.XtraLayout.Utils.InsertType.Bottom);
                    }

                    if (this.houseRevenueLayoutControlGroup.IsHidden)
                    {
                        this.houseRevenueLayoutControlGroup.RestoreFromCustomization(this.clubGamesSettingsLayoutControlGroup, DevExpress.XtraLayout.Utils.InsertType.Bottom);
                    }

                    this.layoutControl.HideItem(this.playersWalletLayoutControlItem);
                    this.layoutControl.HideItem(this.amountLayoutControlGroup);

                    this.SelectedWalletType = this.SelectedActivity.Wallet;
                    break;


                default:
                    throw new TorsatraException("Unsupported ActivityType: " + this.SelectedActivity.Type.ToString());
            }

            AllignVerticalSize();
        }

        private void amountTextEdit_Validated(object sender, EventArgs e)
        {
            // Re-runs validation after the amount editor loses focus, so its error indicator
            // reflects the new value straight away.
            dxValidationProvider.Validate();
        }

        private void walletComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bean must know the new wallet before WalletChanged runs, so that CurrencyCode
            // read below matches it.
            this.bean.SelectedWalletType = SelectedWalletType;

            bean.WalletChanged?.Invoke();

            string currencyCode = bean.CurrencyCode;
            this.amountWalletLabelControl.Text = currencyCode;
            this.betWalletLabelControl.Text = currencyCode;
            this.bonusBetWalletLabelControl.Text = currencyCode;
            this.winWalletLabelControl.Text = currencyCode;
            this.houseRevenueWalletLabelControl.Text = currencyCode;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // If validation fails, nothing is copied to the bean and Save stays enabled.
            if (!dxValidationProvider.Validate())
                return;

            // Only the fields of the chosen activity type are written. For example, an Other
            // activity sets only Amount, and the bean keeps the Bet, Win and HouseRevenue values
            // it already had.
            switch (this.SelectedActivity.Type)
            {
                case RemoteActivityBean.ActivityType.Other:
                    this.bean.Amount = this.Amount;
                    break;

                case RemoteActivityBean.ActivityType.CasinoGames:
                    this.bean.Win = this.Win;
                    this.bean.Bet = this.Bet;
                    this.bean.BonusBet = this.BonusBet;
                    break;

                case RemoteActivityBean.ActivityType.ClubGames:
                    this.bean.HouseRevenue = this.HouseRevenue;
                    this.bean.Win = this.Win;
                    this.bean.Bet = this.Bet;
                    this.bean.BonusBet = this.BonusBet;
                    break;

                default:
                    throw new TorsatraException("Unsupported ActivityType: " + this.SelectedActivity.Type.ToString());
            }

            // Make sure we have the correct remote system
            ComboHelper.SelectComboDictionaryItem(bean.RemoteSystems, this.remoteSystemComboBoxEdit);

            this.bean.SelectedActivityItem = this.SelectedActivity;
            this.bean.SelectedWalletType = this.SelectedWalletType;
            this.bean.Comment = this.Comment;

            // Make sure that we don't save multiple times
            EnableSaving(false);

            // When the bean has no Save delegate, nothing is saved and the button stays disabled
            // until EnableSaving(true) is called.
            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        #endregion Events
    }
}
