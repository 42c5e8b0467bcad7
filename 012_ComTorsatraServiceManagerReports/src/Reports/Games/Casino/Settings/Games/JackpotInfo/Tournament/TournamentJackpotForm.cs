/*
 * Edits the settings of a tournament jackpot: name, wallet, current and initial amounts, chance to
 * win, plus the embedded prize pool distribution and payout settings views, which the presenter
 * reads through the exposed interfaces. The presenter is attached with SetPresenter; Save and Help
 * call into it, and the save result returns through OnSaveCompleted. SetWallets must run before
 * any wallet is selected, because building the combo items, the wallet change handler and the
 * tooltip all read walletCurrencyCodes. Validation runs through one DXValidationProvider, and the
 * initial-amount rule also depends on the current-amount editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal partial class TournamentJackpotForm : BaseForm
    {
        /// <summary>
        /// Shown in the percent-masked chance editor; applied only by the Create constructor path.
        /// </summary>
        private static readonly decimal DEFAULT_CHANCE = 0.001m;
        /// <summary>
        /// Lower bound of the chance rule; the upper bound is 99.99999, set in the constructor.
        /// </summary>
        private static readonly decimal MIN_CHANCE = 0.00001m;

        private TournamentJackpotPresenter presenter;
        private IReadOnlyDictionary<BLBaseGUID, string> walletCurrencyCodes;

        /// <summary>
        /// Sets up the editors, masks and validation rules; the public constructor chains here so
        /// every instance gets them.
        /// </summary>
        private TournamentJackpotForm()
        {
            InitializeComponent();

            ValidityData decimalMask = LocalValidityMasks.Currency;
            DevExpressControlHelper.SetTextEditMask(currentAmountTextEdit, decimalMask);
            DevExpressControlHelper.SetTextEditMask(initialAmountTextEdit, decimalMask);
            DevExpressControlHelper.SetTextEditMask(chanceTextEdit, LocalValidityMasks.Percent2_5);

            validationProvider.SetValidationRule(nameTextEdit, new TrimmedStringRequiredValidationRule());

            var chanceValidationRule = new MinMaxValidationRule(MIN_CHANCE, 99.99999m);
            validationProvider.SetValidationRule(chanceTextEdit, chanceValidationRule);

            // The rule is handed the current-amount editor, so its result changes when the current
            // amount changes as well as the initial amount.
            var initialAmountValidationRule = new MinJackpotAmountValidationRule(currentAmountTextEdit);
            validationProvider.SetValidationRule(initialAmountTextEdit, initialAmountValidationRule);
        }

        /// <summary>
        /// Only Create gets the default chance and the create title; every other operation type
        /// gets the edit title and keeps whatever chance the caller sets.
        /// </summary>
        public TournamentJackpotForm(OperationType operationType) : this()
        {
            var text = Resources.EDIT_TOURNAMENT_JACKPOT;
            if (operationType == OperationType.Create)
            {
                ChanceToWin = DEFAULT_CHANCE;
                text = Resources.CREATE_TOURNAMENT_JACKPOT;
            }
            SetText(text);
        }

        /// <summary>
        /// The getter trims, so "  Main " reads back as "Main"; the setter stores the text
        /// unchanged.
        /// </summary>
        public string JackpotName
        {
            get => nameTextEdit.Text.Trim();
            set => nameTextEdit.Text = value;
        }

        /// <summary>
        /// Reads as null before any wallet is selected, which the tooltip code checks for.
        /// </summary>
        public BLBaseGUID Wallet
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(walletGroupedComboBoxControl);
            set => ComboHelper.SelectItemByKey<BLBaseGUID>(value, walletGroupedComboBoxControl);
        }

        /// <summary>
        /// The getter casts EditValue straight to decimal; the designer starts it at decimal zero.
        /// </summary>
        public decimal CurrentAmount
        {
            get => (decimal)currentAmountTextEdit.EditValue;
            set => currentAmountTextEdit.EditValue = value;
        }

        public decimal InitialAmount
        {
            get => (decimal)initialAmountTextEdit.EditValue;
            set => initialAmountTextEdit.EditValue = value;
        }

        public decimal ChanceToWin
        {
            get => (decimal)chanceTextEdit.EditValue;
            set => chanceTextEdit.EditValue = value;
        }

        public IPrizePoolDistributionView PrizePoolDistributionView => prizePoolDistributionControl;

        public IPayoutSettingsView PayoutSettingsView => payoutSettingsControl;

        public void SetPresenter(TournamentJackpotPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void DisableNameAndWalletEdit()
        {
            nameTextEdit.Enabled = false;
            walletGroupedComboBoxControl.Enabled = false;
        }

        public void HideCurrentAmount()
        {
            layoutControl.HideItem(currentLayoutControlItem);
            layoutControl.HideItem(currentCurrencyCodeLabelItem);
            layoutControl.HideItem(simpleSeparator);
        }

        /// <summary>
        /// Codes are stored before the items are built because GetWalletItems looks up each
        /// wallet's code; every wallet GUID in walletTypes must be a key in walletCurrencyCodes or
        /// the lookup throws.
        /// </summary>
        public void SetWallets(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes,
            IReadOnlyDictionary<BLBaseGUID, string> walletCurrencyCodes)
        {
            this.walletCurrencyCodes = walletCurrencyCodes;
            walletGroupedComboBoxControl
                .AddItems<string, ComboDictionaryItem<BLBaseGUID>>(GetWalletCategoryItems(walletTypes));
        }

        /// <summary>
        /// Keeps each category key and turns its wallet list into combo items whose display text is
        /// the currency code.
        /// </summary>
        private IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> GetWalletCategoryItems(
            IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes) =>
            walletTypes.ToDictionary(keyValuePair => keyValuePair.Key, keyValuePair => GetWalletItems(keyValuePair.Value));

        private IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> GetWalletItems(IReadOnlyList<BLWalletType> walletTypes)
            => walletTypes
                .Select(walletType => new ComboDictionaryItem<BLBaseGUID>(walletType.Guid,
                    walletCurrencyCodes[walletType.Guid])).ToList();

        private void EnableSave(bool enabled)
        {
            saveSimpleButton.Enabled = enabled;
        }

        private void SetText(string text)
        {
            Text = text;
        }

        #region [Event handlers]

        /// <summary>
        /// The initial-amount rule reads the current amount, so a change here must revalidate the
        /// initial amount.
        /// </summary>
        private void currentAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            validationProvider.Validate(initialAmountTextEdit);
        }

        private void initialAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateInitialAmountTooltip();
            validationProvider.Validate(initialAmountTextEdit);
        }

        private void UpdateInitialAmountTooltip()
        {
            // Before a wallet is chosen or when the amount is zero, the tooltip falls back to
            // generic wording. A wallet missing from walletCurrencyCodes also falls back to
            // the generic wording.
            var wallet = Wallet;
            string currencyCode = null;
            // Example: InitialAmount 500 with a wallet whose code is USD gives "If jackpot is less
            // than 500 USD system will automatically add money to jackpot".
            var initialAmountWithIso = InitialAmount > 0 && !ReferenceEquals(wallet, null)
                    && walletCurrencyCodes.TryGetValue(wallet, out currencyCode)
                ? $"{InitialAmount} {currencyCode}"
                : "initial amount";
            var text = "If jackpot is less than " + initialAmountWithIso + " system will automatically add money to jackpot";

            initialLayoutControlItem.OptionsToolTip.IconToolTip = text;
        }

        /// <summary>
        /// Controls failing only with Warning-type rules do not block saving; any other failure, or
        /// invalid prize pool rows, returns with nothing saved.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            validationProvider.Validate();
            if (validationProvider.GetInvalidControls().Any(control =>
                    validationProvider.GetValidationRule(control).ErrorType != ErrorType.Warning) ||
                !prizePoolDistributionControl.ValidateRows())
            {
                return;
            }

            // Save stays disabled until OnSaveCompleted, so a second click cannot start another
            // save while one is running.
            EnableSave(false);
            presenter.Save();
        }

        /// <summary>
        /// Marshals onto the form's UI thread through Invoke, so the presenter may report from
        /// another thread; true closes the form, false re-enables Save so the user can try again.
        /// </summary>
        public void OnSaveCompleted(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSave(true);
                }
            }));
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            presenter.OpenWebDocPage();
        }

        /// <summary>
        /// Updates both currency labels and the tooltip together; the selected wallet must be a key
        /// in walletCurrencyCodes, since the indexer throws otherwise.
        /// </summary>
        private void walletGroupedComboBoxControl_EditValueChanged(object sender, EventArgs e)
        {
            var currencyCode = walletCurrencyCodes[Wallet];
            currentCurrencyCodeLabelItem.Text = currencyCode;
            initialCurrencyCodeLabelItem.Text = currencyCode;
            UpdateInitialAmountTooltip();
        }

        #endregion
    }
}
