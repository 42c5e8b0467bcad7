/*
 * Dialog that shows a windfall jackpot's name, its wallet currency and an editable pot amount with
 * a comment, and forwards button and link actions to its presenter. Save stays disabled until a
 * successful load, is disabled again while a save is in flight, and is re-enabled only if that
 * save fails. OnLoad and OnSave arrive from asynchronous completions and are marshalled onto the
 * form's thread with Invoke before they touch any control.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal partial class WindfallJackpotForm : BaseForm
    {
        private const string OPEN_WINDFALL_SETTINGS = "Open windfall settings";
        private const string EDIT_WINDFALL_SETTINGS = "Edit windfall settings";
        private WindfallJackpotPresenter presenter;

        public WindfallJackpotForm ()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            DevExpressControlHelper.SetTextEditMask(amountTextEdit, LocalValidityMasks.Currency);
            // The designer placeholder texts are cleared until the presenter fills them after the
            // load.
            jackpotNameLabelControl.Text = null;
            currencyLabelControl.Text = null;
            editWindfallSettingsHyperLinkEdit.Text = null;
            EnableSave(false);
        }

        public void SetPresenter ( WindfallJackpotPresenter presenter )
        {
            this.presenter = presenter;
        }

        public void SetJackpotName ( string jackpotName )
        {
            jackpotNameLabelControl.Text = jackpotName;
        }

        public void UpdateWindfallSettingsLink ( bool windfallSettingsEdited )
        {
            // True shows the edit wording and false the open wording; the presenter passes the
            // bean's editability flag.
            editWindfallSettingsHyperLinkEdit.Text = windfallSettingsEdited ? EDIT_WINDFALL_SETTINGS : OPEN_WINDFALL_SETTINGS;
        }

        public void SetWallet ( string currencyCode, string wallet )
        {
            // For example, currency code USD and wallet name Games give "USD (Games)".
            jackpotCurrencyLabelControl.Text = string.Format("{0} ({1})", currencyCode, wallet);
            currencyLabelControl.Text = currencyCode;
        }

        public decimal Amount
        {
            // A null edit value converts to 0.
            get { return Convert.ToDecimal(amountTextEdit.EditValue); }
            set { amountTextEdit.EditValue = value; }
        }

        public string Comment
        {
            get { return commentMemoEdit.Text; }
        }

        private void EnableSave ( bool enabled )
        {
            saveSimpleButton.Enabled = enabled;
        }

        #region Event Handler
        private void editWindfallSettingsHyperLinkEdit_OpenLink ( object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e )
        {
            // Marking the event handled stops the editor from trying to open its text as a link,
            // so only the presenter acts on the click.
            e.Handled = true;
            presenter.ViewWindfallSettings();
        }

        public void OnLoad ( bool isLoaded )
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    EnableSave(true);
                    presenter.Load();
                }
            }));
        }

        public void OnSave ( bool isLoaded )
        {
            Invoke(new MethodInvoker(() =>
            {
                // On success the dialog closes; on failure Save is re-enabled so the user can
                // retry.
                if (isLoaded) Close();
                else EnableSave(true);
            }));
        }

        private void saveSimpleButton_Click ( object sender, EventArgs e )
        {
            // The button is disabled first to block a second click while the request runs; OnSave
            // re-enables it if the save fails.
            EnableSave(false);
            presenter.Save();
        }

        private void closeSimpleButton_Click ( object sender, EventArgs e )
        {
            Close();
        }
        #endregion
    }
}
