/*
 * Shows one contest jackpot's settings read-only and lets the user adjust its current amount and
 * attach a comment. The bean supplies the jackpot data and the Save and EditContestSetting
 * callbacks, and the form registers its own AfterSave on the bean so the save result comes back
 * here. Adjust writes the new amount into the jackpot before saving and keeps the old amount, so a
 * failed save can restore it.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal partial class EditContestJackpotForm : BaseForm
    {
        #region "vars"

        private readonly EditContestJackpotBean bean;
        private Money previousAmount;

        #endregion

        #region "constructor"

        public EditContestJackpotForm()
        {
            InitializeComponent();
        }

        public EditContestJackpotForm(EditContestJackpotBean bean)
            : this()
        {
            this.bean = bean;
            // Hooking AfterSave here lets the bean report each save's outcome back to this form.
            bean.AfterSave = AfterSave;

            DevExpressControlHelper.SetTextEditMask(currentAmountTextEdit, bean.CurrencyMask);
        }

        #endregion

        #region "properties"

        private decimal CurrentAmount
        {
            get { return (decimal) currentAmountTextEdit.EditValue; }
            set { currentAmountTextEdit.EditValue = value; }
        }

        #endregion

        #region "event handlers"

        private void EditContestJackpotForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("Contest Jackpot \"{0}\"", bean.Jackpot.Name);

            nameLabelControl.Text = bean.Jackpot.Name;
            currencyLabelControl.Text = bean.CurrencyName;
            feeLabelControl.Text = string.Format(bean.FormatProvider, "For every {0} of pot pay {1} jackpot fee", bean.Jackpot.Settings.PotPart, bean.Jackpot.Settings.Fee);
            maxFeeLabelControl.Text = bean.Jackpot.Settings.MaxFee.ToString(bean.FormatProvider);

            CurrentAmount = bean.Jackpot.CurrentAmount.Value;
            currentAmountCurrencyLabelControl.Text = bean.CurrencyCode;
        }

        private void editHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (bean.EditContestSetting != null)
                bean.EditContestSetting();

            Close();
        }

        private void adjustButton_Click(object sender, EventArgs e)
        {
            // Kept so AfterSave can roll the jackpot back if the save does not succeed.
            previousAmount = bean.Jackpot.CurrentAmount;
            bean.Jackpot.CurrentAmount = new Money(CurrentAmount, bean.Jackpot.MoneyType, false);
            bean.Comment = commentMemoEdit.Text;

            if (bean.Save != null)
                bean.Save();

            // Editing stays off until AfterSave reports the result, which blocks a second Adjust
            // while a save is pending.
            SetEditEnabled(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When isLoaded is true the form closes; otherwise the old amount is restored and editing
        /// is re-enabled.
        /// </summary>
        private void AfterSave(bool isLoaded)
        {
            if (IsDisposed || Disposing)
                return;
            // Invoke runs the body on the form's own thread, so the controls are touched there
            // whichever thread raises the callback.
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    // The typed amount differed from the stored one when Adjust was pressed, so
                    // after this restore SetEditEnabled(true) turns Adjust back on.
                    bean.Jackpot.CurrentAmount = previousAmount;
                    SetEditEnabled(true);
                }
            }));
        }

        private void currentAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            SetAdjustEnabled(true);
        }

        #endregion

        #region "helpers"

        private void SetEditEnabled(bool enabled)
        {
            currentAmountTextEdit.Enabled = enabled;
            SetAdjustEnabled(enabled);
        }

        /// <summary>
        /// Adjust is enabled only when the typed amount differs from the stored one: stored 100,
        /// typed 100 keeps it disabled, typed 120 enables it.
        /// </summary>
        private void SetAdjustEnabled(bool enabled)
        {
            adjustButton.Enabled = enabled && CurrentAmount != bean.Jackpot.CurrentAmount.Value;
        }

        #endregion
    }
}
