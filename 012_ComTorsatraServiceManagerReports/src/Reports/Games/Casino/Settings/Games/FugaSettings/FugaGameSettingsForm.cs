/*
 * Edits the settings held by a FugaGameSettingsBean in a dialog. The constructor registers the
 * form's callbacks on the bean, sets input masks and validation rules, and leaves the editors
 * disabled. When the bean calls OnDataLoaded, the controls are filled from bean.Settings and
 * enabled. Save validates, copies the control values back into the same settings object, disables
 * the form and calls bean.Save. OnSaveCompleted then either closes the form or re-enables it, and
 * both callbacks run their work on the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings {
    internal partial class FugaGameSettingsForm : BaseForm {
        private readonly FugaGameSettingsBean bean;

        /// <summary>
        /// Runs only the designer setup; the public constructor chains here so the controls exist
        /// before it touches them.
        /// </summary>
        private FugaGameSettingsForm() {
            InitializeComponent();
        }

        public FugaGameSettingsForm( FugaGameSettingsBean bean ) : this() {
            this.bean = bean;
            // Assigning these delegates replaces any callbacks the bean already held, so one bean
            // reports to one form at a time.
            bean.OnDataLoaded = OnDataLoaded;
            bean.OnSaveCompleted = OnSaveCompleted;

            // Clears the designer placeholder texts until the Load handler writes the game name
            // and currency.
            gameNameLabelControl.Text = String.Empty;
            currencyLossLimitLabelControl.Text = String.Empty;
            currencyWinLimitLabelControl.Text = String.Empty;

            var integerList5 = LocalValidityMasks.IntegerList5;
            DevExpressControlHelper.SetTextEditMask( minPlayTimeTextEdit, LocalValidityMasks.Integer5 );
            DevExpressControlHelper.SetTextEditMask( maxSpinsTextEdit, integerList5 );
            DevExpressControlHelper.SetTextEditMask( lossLimitsTextEdit, integerList5 );
            DevExpressControlHelper.SetTextEditMask( winLimitsTextEdit, integerList5 );

            // The bounds 1000 and 10000 are in the milliseconds shown by msLabelControl; the list
            // fields only have to be non-empty.
            validationProvider.SetValidationRule( minPlayTimeTextEdit, new MinMaxValidationRule( 1000, 10000 ) );
            validationProvider.SetValidationRule( lossLimitsTextEdit, new RequiredValidationRule() );
            validationProvider.SetValidationRule( winLimitsTextEdit, new RequiredValidationRule() );

            // Kept disabled until OnDataLoaded has filled the controls, so nothing can be saved
            // before the settings arrive.
            Enable( false );
        }

        private void FugaGameSettingsForm_Load( object sender, EventArgs e ) {
            // With GameName "Slots" and Currency "EUR", the label shows "Slots EUR" and the title
            // shows "Slots EUR " followed by the GAME_PARAMETERS resource.
            var sb = new StringBuilder();
            sb.Append( bean.GameName );
            sb.Append( ' ' );
            sb.Append( bean.Currency );
            gameNameLabelControl.Text = sb.ToString();
            sb.Append( ' ' );
            sb.Append( Resources.GAME_PARAMETERS );
            Text = sb.ToString();
            currencyLossLimitLabelControl.Text = bean.Currency;
            currencyWinLimitLabelControl.Text = bean.Currency;
        }

        private void Enable( bool enabled ) {
            generalGroupControl.Enabled = enabled;
            autoplayGroupControl.Enabled = enabled;
            saveSimpleButton.Enabled = enabled;
        }

        private void OnDataLoaded() {
            Invoke( ( MethodInvoker ) ( () => {
                Enable( true );

                var settings = bean.Settings;

                // For JokerPoker, the payout and play-time rows are hidden and the form shrinks by
                // two editor heights (20 + 20 = 40 pixels). MinimumPlayTime is then left unset
                // here and skipped on save.
                if ( settings.JokerPoker ) {
                    payoutPercentLabelControl.Visible = false;
                    payoutPercentComboBoxEdit.Visible = false;
                    minPlayTimeLabelControl.Visible = false;
                    minPlayTimeTextEdit.Visible = false;
                    msLabelControl.Visible = false;

                    maxSpinsLabelControl.Text = "Maximum rounds";
                    Height = Height - ( payoutPercentComboBoxEdit.Height + minPlayTimeTextEdit.Height );
                } else {
                    payoutPercentComboBoxEdit.Properties.Items.AddRange( bean.AllowedPayoutPercents );
                    minPlayTimeTextEdit.EditValue = settings.MinimumPlayTime;
                }

                payoutPercentComboBoxEdit.EditValue = bean.PayoutPercent;
                doubleUpCheckEdit.Checked = settings.DoubleUp;
                autoplayCheckEdit.Checked = settings.Autoplay;

                // The panel follows the autoplay flag, while each limit box follows its own
                // checkbox, matching the CheckedChanged handlers below.
                autoplayPanelControl.Enabled = settings.Autoplay;
                maxSpinsTextEdit.EditValue = String.Join( ",", settings.AutoplayMaxNumbers );

                lossLimitsCheckEdit.Checked = settings.AutoplayLossLimit;
                lossLimitsTextEdit.Enabled = settings.AutoplayLossLimit;
                lossLimitsTextEdit.EditValue = DecimalListToString( settings.AutoplayPossibleLossLimits );

                winLimitsCheckEdit.Checked = settings.AutoplaySingleWinLimit;
                winLimitsTextEdit.Enabled = settings.AutoplaySingleWinLimit;
                winLimitsTextEdit.EditValue = DecimalListToString( settings.AutoplayPossibleWinLimits );
            } ) );
        }

        /// <summary>
        /// "f0" prints no decimal places, so the values 100m and 250.00m become "100,250".
        /// </summary>
        private static string DecimalListToString( ICollection<decimal> decimals ) {
            return String.Join( ",", decimals.Select( d => d.ToString( "f0" ) ) );
        }

        private void autoplayCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            autoplayPanelControl.Enabled = autoplayCheckEdit.Checked;
        }

        private void lossLimitsCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            lossLimitsTextEdit.Enabled = lossLimitsCheckEdit.Checked;
            // Re-runs the Required rule so an error icon appears or clears as soon as the box is
            // switched on or off.
            lossLimitsTextEdit.DoValidate();
        }

        private void winLimitsCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            winLimitsTextEdit.Enabled = winLimitsCheckEdit.Checked;
            winLimitsTextEdit.DoValidate();
        }

        private void saveSimpleButton_Click( object sender, EventArgs e ) {
            if ( !validationProvider.Validate() ) {
                return;
            }

            var settings = bean.Settings;

            // The unboxing needs EditValue to hold a double, taken from AllowedPayoutPercents or
            // bean.PayoutPercent.
            bean.PayoutPercent = ( double ) payoutPercentComboBoxEdit.EditValue;
            if ( !settings.JokerPoker ) {
                settings.MinimumPlayTime = ( int ) minPlayTimeTextEdit.EditValue;
            }
            settings.DoubleUp = doubleUpCheckEdit.Checked;

            settings.Autoplay = autoplayCheckEdit.Checked;
            settings.AutoplayMaxNumbers = NumericUtils.ParseIntList( maxSpinsTextEdit.Text );

            settings.AutoplayLossLimit = lossLimitsCheckEdit.Checked;
            settings.AutoplayPossibleLossLimits = NumericUtils.ParseDecimalList( lossLimitsTextEdit.Text );

            settings.AutoplaySingleWinLimit = winLimitsCheckEdit.Checked;
            settings.AutoplayPossibleWinLimits = NumericUtils.ParseDecimalList( winLimitsTextEdit.Text );

            // Disabled before saving so the save cannot be started twice; OnSaveCompleted closes
            // the form or re-enables it.
            Enable( false );
            bean.Save();
        }

        private void OnSaveCompleted( bool enabled ) {
            Invoke( ( MethodInvoker ) ( () => {
                // A true result closes the dialog; false leaves the edited values in place so the
                // user can retry.
                if ( enabled ) {
                    Close();
                } else {
                    Enable( true );
                }
            } ) );
        }

        /// <summary>
        /// Closes without touching bean.Settings, because values are copied into it only on Save.
        /// </summary>
        private void cancelSimpleButton_Click( object sender, EventArgs e ) {
            Close();
        }
    }
}
