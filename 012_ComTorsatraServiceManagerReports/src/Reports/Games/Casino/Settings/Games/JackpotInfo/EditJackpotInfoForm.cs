/*
 * Lets a user edit one jackpot's amounts and its bot simulation settings. The caller fills the
 * public properties and mask setters, subscribes to OnSave and OnSimulatedEnabled, shows the form
 * and reads the properties back when OnSave fires. Save only raises OnSave and leaves the form
 * open; Cancel closes it. The four simulator editors stay disabled until the simulation check box
 * is ticked. The min/max bot range is checked by a manual validation rule that runs when either of
 * those two editors loses focus.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal partial class EditJackpotInfoForm : BaseForm
    {
        /// <summary>
        /// Raised by the Save button; the form does not close or validate on its own before raising
        /// it.
        /// </summary>
        public SimpleHandler OnSave;
        /// <summary>
        /// Raised after the simulation check box changes and its editors have been enabled or
        /// disabled, including when the Simulator setter changes the value.
        /// </summary>
        public SimpleHandler OnSimulatedEnabled;
        private readonly DXValidationProvider validationProvider = new DXValidationProvider();

        /// <summary>
        /// Private so that callers always go through the bean constructor, which also sets the
        /// wallet label.
        /// </summary>
        private EditJackpotInfoForm()
        {
            InitializeComponent();
            this.IncludeBarManager();

            // Starts with the simulator editors disabled; the Simulator setter turns them on only
            // if it actually changes the check state.
            this.EnableSumulatorControls = false;

            // In manual mode the rule runs only when Validate() is called, which happens only in
            // maxJackpotForBotTE_Leave.
            this.validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;

            DoubleRangeValidationRule minJackpotForBotInvalidInput = new DoubleRangeValidationRule();
            minJackpotForBotInvalidInput.Control = this.minJackpotForBotTE;
            minJackpotForBotInvalidInput.ErrorText = "Incorrect jackpot amount range";
            minJackpotForBotInvalidInput.ErrorType = ErrorType.Critical;
            // The rule is registered on the max editor and is given the min editor as its Control,
            // so a single rule covers both ends of the range.
            this.validationProvider.SetValidationRule(this.maxJackpotForBotTE, minJackpotForBotInvalidInput);
        }

        public EditJackpotInfoForm(JackpotBean bean) : this()
        {
            this.walletLabelControl.Text = bean.CurrencyCode;
        }

        private void simulator_CheckedChanged(object sender, EventArgs e)
        {
            bool isEnabled = simulatorCheck.Checked;
            EnableSumulatorControls = isEnabled;

            if (OnSimulatedEnabled != null)
            {
                OnSimulatedEnabled();
            }
        }

        /// <summary>
        /// Write-only switch for the four simulator editors; the check box itself always stays
        /// enabled so the user can turn simulation back on.
        /// </summary>
        private bool EnableSumulatorControls
        {
            set
            {
                this.currentSimulatedAmountTE.Enabled = value;
                this.singleIncreaseByBotsTE.Enabled = value;
                this.minJackpotForBotTE.Enabled = value;
                this.maxJackpotForBotTE.Enabled = value;
            }
        }

        /// <summary>
        /// Widens the form by however much the layout group overflows the layout control's client
        /// area and never shrinks it. For example, a group 360 wide in a 333-wide client gives 27
        /// extra pixels; a narrower group gives 0. Height is unchanged.
        /// </summary>
        public void ResizeForm()
        {
            var w = Math.Max(this.layoutMainGroup.ViewInfo.BoundsRelativeToControl.Width - this.layoutMainGroup.Owner.ClientWidth, 0);
            var size = new Size(Width + w, Height);
            this.Size = size;
        }

        public decimal CurrentSimulatedAmount
        {
            get
            {
                // Unboxing cast: EditValue must hold a decimal, for example one written through
                // the setter, or this throws.
                return (decimal)currentSimulatedAmountTE.EditValue;
            }
            set
            {
                this.currentSimulatedAmountTE.EditValue = value;
            }
        }

        public decimal SingleIncreaseByBots
        {
            get
            {
                // Parsed instead of cast because the designer starts this editor with an empty
                // string as its EditValue.
                return NumericUtils.ParseDecimal(this.singleIncreaseByBotsTE.EditValue);
            }
            set
            {
                this.singleIncreaseByBotsTE.EditValue = value;
            }
        }

        public bool Simulator
        {
            get
            {
                return this.simulatorCheck.Checked;
            }
            set
            {
                this.simulatorCheck.Checked = value;
            }
        }

        public decimal CurrentAmount
        {
            get
            {
                return (decimal)currentAmountTE.EditValue;
            }
            set
            {
                this.currentAmountTE.EditValue = value;
            }
        }

        public decimal InitialAmount
        {
            get
            {
                return (decimal)initialAmountTE.EditValue;
            }
            set
            {
                this.initialAmountTE.EditValue = value;
            }
        }
        
        public decimal MinJackpotForBot
        {
            get
            {
                return (decimal)minJackpotForBotTE.EditValue;
            }
            set
            {
                this.minJackpotForBotTE.EditValue = value;
            }
        }

        public decimal MaxJackpotForBot
        {
            get
            {
                return (decimal)maxJackpotForBotTE.EditValue;
            }
            set
            {
                this.maxJackpotForBotTE.EditValue = value;
            }
        }

        public void SetBotPeriodSeconds(int seconds)
        {
            // Replaces the designer placeholder text, so 30 gives "every 30 seconds.".
            this.secondsLabelControl.Text = $"every {seconds} seconds.";
        }

        public string OnwerName
        {
            get
            {
                return this.onwerName.Text;
            }
            set
            {
                this.onwerName.Text = value;
            }
        }

        public string JackpotName
        {
            get
            {
                return this.jackpotName.Text;
            }
            set
            {
                this.jackpotName.Text = value;
                // Also sets the window title, so "Gold" becomes Edit Jackpot "Gold".
                this.Text = "Edit Jackpot \"" + value + "\"";
            }
        }

        /// <summary>
        /// Write-only, like the other mask setters below; each passes its ValidityData to the
        /// shared helper for one editor.
        /// </summary>
        public ValidityData CurrentSimulatedAmountMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.currentSimulatedAmountTE, value);
            }
        }

        public ValidityData SingleIncreaseByBotsMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.singleIncreaseByBotsTE, value);
            }
        }

        public ValidityData CurrentAmountMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.currentAmountTE, value);
            }
        }

        public ValidityData InitialAmounttMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.initialAmountTE, value);
            }
        }
        
        public ValidityData MinJackpotForBotMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.minJackpotForBotTE, value);
            }
        }

        public ValidityData MaxJackpotForBotMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(this.maxJackpotForBotTE, value);
            }
        }

        private void EditJackpotInfoForm_Load(object sender, EventArgs e)
        {
            // Fixes the size at first show as the minimum, so later size changes such as
            // ResizeForm cannot make the form smaller than that.
            this.MinimumSize = new Size(Width, Height);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            if (OnSave != null)
            {
                OnSave();
            }
        }

        /// <summary>
        /// Both the min and max editors use this handler for Leave, so the range is rechecked
        /// whenever either one loses focus.
        /// </summary>
        private void maxJackpotForBotTE_Leave(object sender, EventArgs e)
        {
            if (this.validationProvider.GetValidationRule(this.maxJackpotForBotTE) is DoubleRangeValidationRule errRule)
            {
                // Validate() checks every rule this provider holds, and only the range rule is
                // registered here.
                bool isValid = this.validationProvider.Validate();
                // Save stays disabled until a later Leave passes validation, and nothing else in
                // this form turns it back on.
                this.saveBtn.Enabled = isValid;

                if (!isValid)
                {
                    this.defaultToolTipController.DefaultController.ShowHint(
                        errRule.ErrorText,
                        this.maxJackpotForBotTE,
                        ToolTipLocation.Default);
                }
            }
        }
    }
}
