/*
 * Edits one remote system's settings held by a RemoteSystemBean. Load copies bean.Parameters and
 * the bean's wallet and currency lists into the editors. Save checks the two required currency
 * editors, writes the editor values back into the same Parameters object, and calls bean.Save. The
 * bean answers through UpdateGuiAfterSaving, which either closes the form or re-enables Save.
 * Changing the checked currencies runs bean.ChangeWallets and then refills the default currency
 * list from the bean.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal partial class RemoteSystemForm : BaseForm
    {
        /// <summary>
        /// The form reads and writes bean.Parameters in place, so values are changed on the
        /// caller's object only when Save passes validation.
        /// </summary>
        private readonly RemoteSystemBean                   bean;
        /// <summary>
        /// These are the radio group's item indexes in the order the items were added: 0 is
        /// "player's preferred wallet" and 1 is "system's default currency". Reordering the items
        /// breaks this mapping.
        /// </summary>
        private const    int                                PLAYER_S_PREFERRED_WALLET = 0;
        private const    int                                SYSTEM_S_DEFAULT_CURRENCY = 1;

        /// <summary>
        /// Login is limited to 50 characters and the other text fields to 255. Both currency
        /// editors are required, so Save stops while either one is empty.
        /// </summary>
        private RemoteSystemForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            CheckedComboHelper.InitCheckedComboBoxEdit(currenciesCheckedComboBoxEdit);
            DevExpressControlHelper.SetTextEditMask(loginTextEdit, LocalValidityMasks.Chars50);
            var chars255 = LocalValidityMasks.Chars255;
            DevExpressControlHelper.SetTextEditMask(passwordTextEdit, chars255);
            DevExpressControlHelper.SetTextEditMask(webserviceUrlTextEdit, chars255);
            DevExpressControlHelper.SetTextEditMask(websiteUrlTextEdit, chars255);
            defaultCurrencyComboBoxEdit.Properties.NullText = Resources.NULL_TEXT;
            dxValidationProvider.SetValidationRule(currenciesCheckedComboBoxEdit, new RequiredValidationRule());
            dxValidationProvider.SetValidationRule(defaultCurrencyComboBoxEdit,   new RequiredValidationRule());
        }

        /// <summary>
        /// Hands the bean the callback it uses to report the save result to this form.
        /// </summary>
        public RemoteSystemForm(RemoteSystemBean bean) : this()
        {
            this.bean               = bean;
            bean.UpdateGuiAfterSaving = UpdateGUIAfterSaving;
        }

        private string Login
        {
            get => (string)loginTextEdit.EditValue;
            set => loginTextEdit.EditValue = value;
        }

        private string WebsiteUrl
        {
            get => (string)websiteUrlTextEdit.EditValue;
            set => websiteUrlTextEdit.EditValue = value;
        }

        private string WebserviceUrl
        {
            get => (string)webserviceUrlTextEdit.EditValue;
            set => webserviceUrlTextEdit.EditValue = value;
        }

        private string Password
        {
            get => (string)passwordTextEdit.EditValue;
            set => passwordTextEdit.EditValue = value;
        }

        private bool AuthenticateReturnsPlayersDefaultWallet
        {
            // Reads false whenever index 0 is not selected, including when nothing is selected
            // (-1). The setter maps false to index 1.
            get => sendBalanceInRadioGroup.SelectedIndex == PLAYER_S_PREFERRED_WALLET;
            set => sendBalanceInRadioGroup.SelectedIndex = value
                ? PLAYER_S_PREFERRED_WALLET
                : SYSTEM_S_DEFAULT_CURRENCY;
        }

        private CurrencyCode CurrencyCode
        {
            // CurrencyCode.Empty stands for the "Player visible wallets" null item added in Load.
            get => ComboHelper.GetSelectedKey<CurrencyCode>(sendConverterBalanceInComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, sendConverterBalanceInComboBoxEdit);
        }
        private void EnableSaving(bool enable) => saveButton.Enabled = enable;

        private void UpdateGUIAfterSaving(bool isLoaded) =>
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

        #region EventHandlers

        /// <summary>
        /// Re-checks only the control that lost focus, so its error mark updates at once.
        /// </summary>
        private void edit_Validated(object sender, EventArgs e) => dxValidationProvider.Validate((Control)sender);

        private void RemoteSystemForm_Load(object sender, EventArgs e)
        {
            var parameters = bean.Parameters;
            remoteSystemLabelControl.Text = parameters.Name;
            integrationTypeLabelControl.Text = parameters.IntegrationType.GetCurrentItemText;
            Login = parameters.Login;
            Password = parameters.Password;
            WebserviceUrl = parameters.WebserviceUrl;
            WebsiteUrl = parameters.WebsiteUrl;
            AuthenticateReturnsPlayersDefaultWallet = parameters.AuthenticateReturnsPlayersDefaultWallet;
            // The items are added before CurrencyCode is set below, so the key to select is
            // already in the list.
            CheckedComboHelper.AddComboDictionaryItems(bean.WalletItems, currenciesCheckedComboBoxEdit);
            ComboHelper.AddComboDictionaryItems(bean.DefaultWalletItems, defaultCurrencyComboBoxEdit);
            ComboHelper.AddComboDictionaryItemsWithNullItem(bean.Currencies, sendConverterBalanceInComboBoxEdit,
                                                            CurrencyCode.Empty,
                                                            "Player visible wallets");
            CurrencyCode = parameters.CurrencyCodeForConvertBalance;
            // Exactly one of the two "Send Balance in" rows shows. When SupportConvertedBalance is
            // true, the currency combo shows; otherwise the radio group does.
            DevExpressControlHelper.ShowLayoutItem(sendBalanceInLayoutControlItem, !parameters.SupportConvertedBalance);
            DevExpressControlHelper.ShowLayoutItem(sendConvertedBalanceInLayoutControlItem,
                                                   parameters.SupportConvertedBalance);

            // Fixes the height and lets the width grow up to three times its size. For example, a
            // width of 440 allows 440 to 1320.
            MinimumSize = new System.Drawing.Size(Width, Height);
            MaximumSize = new System.Drawing.Size(3 * Width, Height);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // On failure nothing is written back, and the bean is left unchanged.
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            var parameters = bean.Parameters;
            parameters.Login                                  = Login;
            parameters.Password                               = Password;
            parameters.WebserviceUrl                          = WebserviceUrl;
            parameters.WebsiteUrl                             = WebsiteUrl;
            parameters.AuthenticateReturnsPlayersDefaultWallet = AuthenticateReturnsPlayersDefaultWallet;
            parameters.CurrencyCodeForConvertBalance          = CurrencyCode;
            // Copies the check states into bean.WalletItems and the chosen default into
            // DefaultWalletItems before saving.
            CheckedComboHelper.SelectCheckedComboDictionaryItems(bean.WalletItems, currenciesCheckedComboBoxEdit);
            ComboHelper.SelectComboDictionaryItem(bean.DefaultWalletItems, defaultCurrencyComboBoxEdit);
            bean.Save?.Invoke();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e) => Close();


        private void currenciesCheckedComboBoxEdit_CloseUp(object sender,
                                                           DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // A cancelled popup keeps the old check states and leaves the bean untouched.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel)
            {
                return;
            }

            CheckedComboHelper.SelectCheckedComboDictionaryItems(bean.WalletItems, currenciesCheckedComboBoxEdit);
            // The bean rebuilds DefaultWalletItems from the new checks, and the default combo is
            // then refilled from that result.
            bean.ChangeWallets?.Invoke();
            ComboHelper.AddComboDictionaryItems(bean.DefaultWalletItems, defaultCurrencyComboBoxEdit);
        }

        /// <summary>
        /// Keeps DefaultWalletItems matched to the combo's selection every time it changes.
        /// </summary>
        private void defaultCurrencyComboBoxEdit_EditValueChanged(object sender, EventArgs e) =>
            ComboHelper.SelectComboDictionaryItem(bean.DefaultWalletItems, defaultCurrencyComboBoxEdit);

        #endregion
    }
}
