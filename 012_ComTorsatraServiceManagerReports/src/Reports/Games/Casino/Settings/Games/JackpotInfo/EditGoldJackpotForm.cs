/*
 * A modal dialog for editing one jackpot's settings, which are held by an EditGoldJackpotBean.
 * After construction with the bean, Init must run before the form is used: it fills the header,
 * amount, percent and enable controls from the jackpot's current settings. When pending settings
 * exist, it shows them in a side column, with bold marking the values that differ. It also adds
 * one collapsed navigation group per game type, each holding a GoldJackpotGameSettingsControl.
 * Saving writes the edited values back into the bean's existing settings objects, disables Save
 * and calls the bean's Save delegate. The bean then reports back through UpdateGUIAfterSaving,
 * which either closes the form or re-enables Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class EditGoldJackpotForm : BaseForm
    {
        #region Variables

        /// <summary>
        /// Shared with the caller; saveButton_Click mutates its Jackpot.JackpotSettings in place
        /// before invoking its Save delegate.
        /// </summary>
        private readonly EditGoldJackpotBean bean;
        /// <summary>
        /// Keyed by game id so save and pending-settings lookups find each game's editor; stays
        /// null until Init runs, and Dictionary.Add throws if two game settings share a GameId.
        /// </summary>
        private IDictionary<BLBaseGUID, GoldJackpotGameSettingsControl> settingsControls;
        /// <summary>
        /// Shown on the target edit when initial &gt;= target.
        /// </summary>
        private const string VALUE_CAN_T_BE_LESS_THAN_OR_EQUAL_TO_INITIAL_JACKPOT_AMOUNT = "Value can't be less than or equal to Initial Jackpot amount";
        /// <summary>
        /// Shown on the initial edit when initial &gt;= target.
        /// </summary>
        private const string VALUE_CAN_T_BE_MORE_THAN_OR_EQUAL_TO_TARGET_JACKPOT_AMOUNT = "Value can't be more than or equal to Target Jackpot amount";
        /// <summary>
        /// Example: game "X" with one odd named "A" at 2.5 and deviance 3 gives "X (Target Odds
        /// (A): 2.5; Max Deviance %: 3.0)"; without a name the {1} part is just ": 2.5;".
        /// </summary>
        private const string GROUP_CAPTION = "{0} (Target Odds{1} Max Deviance %: {2})";

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves bean null, so Init and saving need the bean constructor.
        /// </summary>
        public EditGoldJackpotForm()
        {
            InitializeComponent();
        }

        public EditGoldJackpotForm(EditGoldJackpotBean bean) : this()
        {
            this.bean = bean;
            // Lets the bean report the save outcome back to this form.
            this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
        }
        #endregion

        #region Methods

        public void Init()
        {
            Text = $"Edit '{bean.Jackpot.Name}'";
            faceLabelControl.Text = bean.Jackpot.Face;
            nameLabelControl.Text = bean.Jackpot.Name;
            walletLabelControl.Text = bean.CurrencyCode;
            statusLabelControl.Text = bean.Jackpot.Status.GetCurrentItemText;

            // Initial is assigned before target; if the edits raise EditValueChanged here, the
            // first check sees the target still empty (read as zero), and assigning the target
            // runs the check again against both values.
            EnableJackpot = bean.Jackpot.JackpotSettings.Enable;
            // "n2" formats with group separators and two decimals, per the current culture.
            currentAmountLabelControl.Text = bean.Jackpot.CurrentJackpotAmount.Value.ToString("n2");
            currentAmountCurrencyLabelControl.Text = bean.CurrencyCode;
            InitialJackpotAmount = bean.Jackpot.JackpotSettings.InitialAmount.Value;
            initialAmountCurrencyLabelControl.Text = bean.CurrencyCode;
            JackpotPercent = bean.Jackpot.JackpotSettings.Percent;
            TargetJackpotAmount = bean.Jackpot.JackpotSettings.TargetAmount.Value;
            targetAmountCurencyLabelControl.Text = bean.CurrencyCode;
            
            if (bean.HasPendingSettings)
            {
                nextJackpotLabelControl.Text = 
                    $"Next jackpot\n(changed by {bean.Jackpot.PendingSettings.CreatorName}\n{bean.Jackpot.PendingSettings.Date})";

                pendingEnabledLabelControl.Text = bean.Jackpot.PendingSettings.Enable ? "Enabled" : "Disabled";
                // Both bools are boxed and compared by value; the label allows HTML, so a changed
                // flag is rendered bold.
                CheckPendingAmount(pendingEnabledLabelControl, bean.Jackpot.JackpotSettings.Enable, bean.Jackpot.PendingSettings.Enable);

                SetPendingAmount(pendingInitialAmountLabelControl, bean.Jackpot.JackpotSettings.InitialAmount.Value, bean.Jackpot.PendingSettings.InitialAmount.Value);
                SetPendingAmount(pendingPercentLabelControl, bean.Jackpot.JackpotSettings.Percent, bean.Jackpot.PendingSettings.Percent);
                SetPendingAmount(pendingTargetAmountLabelControl, bean.Jackpot.JackpotSettings.TargetAmount.Value, bean.Jackpot.PendingSettings.TargetAmount.Value);
            }
            else
            {
                nextJackpotLabelControl.Text = string.Empty;

                // Hiding the pending column and its spacer lets the layout reclaim that width when
                // nothing is pending.
                layoutControl.HideItem(jackpotPendingSettingsLayoutControlGroup);
                layoutControl.HideItem(jackpotHorizontalEmptySpaceItem);
            }

            var maskData = LocalValidityMasks.Currency;
            DevExpressControlHelper.SetTextEditMask(initialAmountTextEdit, maskData);
            DevExpressControlHelper.SetTextEditMask(targetAmountTextEdit, maskData);

            var maskPercent = LocalValidityMasks.Percent;
            DevExpressControlHelper.SetTextEditMask(percentSpinEdit, maskPercent);

            settingsControls = new Dictionary<BLBaseGUID, GoldJackpotGameSettingsControl>();

            foreach (var settings in bean.Jackpot.JackpotSettings.GameTypeSettings)
            {
                // Game editors get the Currency1 mask while the top-level amount edits use
                // Currency; both share the percent mask.
                var control = new GoldJackpotGameSettingsControl(settings, bean.CurrencyCode,
                    bean.HasPendingSettings, LocalValidityMasks.Currency1, maskPercent);
                
                var specificTargetNames = string.Empty;
                
                // Concatenates every target odd, with its specific name in parentheses when it has
                // one, each ending in ";".
                foreach (var targetOdd in settings.TargetOdds)
                {
                    if (!string.IsNullOrEmpty(targetOdd.SpecificTargetName))
                    {
                        specificTargetNames += $" ({targetOdd.SpecificTargetName})";
                    }
                    specificTargetNames += $": {targetOdd.Odds.ToString("n1")};";
                }

                var groupCaption = string.Format(GROUP_CAPTION, settings.GameName, specificTargetNames, settings.MaxDeviancePercent.ToString("n1"));
                var group = navBarControl.Groups.Add();
                group.Caption = groupCaption;
                group.GroupStyle = NavBarGroupStyle.ControlContainer;
                group.Expanded = false;
                // Sizes the group's client area to the control so it shows in full when expanded.
                group.GroupClientHeight = control.Height;
                group.ControlContainer = new NavBarGroupControlContainer();
                group.ControlContainer.Controls.Add(control);

                settingsControls.Add(settings.GameId, control);
            }

            // The pending values below only apply when the bean has pending settings.
            if (!bean.HasPendingSettings) return;
            
            foreach (var pendingSettings in bean.Jackpot.PendingSettings.GameTypeSettings)
            {
                // Pending game settings without a matching current game are ignored.
                if (settingsControls.ContainsKey(pendingSettings.GameId))
                {
                    settingsControls[pendingSettings.GameId].SetPendingSettings(pendingSettings);
                }
            }
        }

        /// <summary>
        /// The comparison runs before the currency code is appended, so bold wraps only the number:
        /// current 1000, pending 1500 in EUR gives "&lt;b&gt;1,500.00&lt;/b&gt; EUR" under an en-US
        /// culture.
        /// </summary>
        private void SetPendingAmount(LabelControl labelControl, decimal amount, decimal pendingAmount)
        {
            labelControl.Text = pendingAmount.ToString("n2");
            CheckPendingAmount(labelControl, amount, pendingAmount);
            labelControl.Text += $" {bean.CurrencyCode}";
        }

        /// <summary>
        /// Percent variant: one decimal and no currency suffix.
        /// </summary>
        private void SetPendingAmount(LabelControl labelControl, double amount, double pendingAmount)
        {
            labelControl.Text = pendingAmount.ToString("n1");
            CheckPendingAmount(labelControl, amount, pendingAmount);
        }

        /// <summary>
        /// Parameters are object so bool, decimal and double share one check; Equals on the boxed
        /// values compares the value, and each caller passes two values of the same type.
        /// </summary>
        private static void CheckPendingAmount(LabelControl labelControl, object amount, object pendingAmount)
        {
            if (!amount.Equals(pendingAmount))
            {
                labelControl.Text = $"<b>{labelControl.Text}</b>";
            }
        }

        #endregion

        #region Properties

        private bool EnableJackpot
        {
            get => enabledCheckEdit.Checked;
            set => enabledCheckEdit.Checked = value;
        }

        private decimal InitialJackpotAmount
        {
            // Init stores a decimal here, and this getter converts EditValue back to decimal,
            // reading empty text as zero as validation does.
            get => !string.IsNullOrWhiteSpace(initialAmountTextEdit.Text)
                ? Convert.ToDecimal(initialAmountTextEdit.EditValue)
                : decimal.Zero;
            set => initialAmountTextEdit.EditValue = value;
        }

        private double JackpotPercent
        {
            // The spin edit works in decimal, with MaxValue set to 100 in the layout setup, so
            // values are converted in both directions.
            get => (double)percentSpinEdit.Value;
            set => percentSpinEdit.Value = (decimal)value;
        }

        private decimal TargetJackpotAmount
        {
            // This is a direct unboxing cast, so it requires EditValue to hold a boxed decimal, as
            // the setter stores.
            get => (decimal)targetAmountTextEdit.EditValue;
            set => targetAmountTextEdit.EditValue = value;
        }

        #endregion

        #region GUI handlers

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }
        
        /// <summary>
        /// Invoke runs the delegate on the UI thread and blocks the caller until it finishes. On
        /// success the form closes; on failure Save becomes available again so the user can retry.
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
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

        #endregion

        #region GUI events

        /// <summary>
        /// Values are copied into the bean's existing settings objects before Save runs. The Save
        /// button stays disabled until the bean calls UpdateGUIAfterSaving; if Save is null,
        /// nothing re-enables it.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.Jackpot.JackpotSettings.Enable = EnableJackpot;
            // A new Money is built that keeps the original wallet and only replaces the amount.
            bean.Jackpot.JackpotSettings.InitialAmount = new Money(InitialJackpotAmount, bean.Jackpot.JackpotSettings.InitialAmount.Wallet, false);
            bean.Jackpot.JackpotSettings.Percent = JackpotPercent;
            bean.Jackpot.JackpotSettings.TargetAmount = new Money(TargetJackpotAmount, bean.Jackpot.JackpotSettings.TargetAmount.Wallet, false);

            foreach (var gameTypeSettings in bean.Jackpot.JackpotSettings.GameTypeSettings)
            {
                if (settingsControls.ContainsKey(gameTypeSettings.GameId))
                {
                    var settingsControl = settingsControls[gameTypeSettings.GameId];
                    // Index 0 must exist; the second odd is written only when the array has more
                    // than one element, and any later elements are left unchanged.
                    gameTypeSettings.TargetOdds[0].Odds = settingsControl.TargetOdds;
                    if (gameTypeSettings.TargetOdds.Length > 1)
                    {
                        gameTypeSettings.TargetOdds[1].Odds = settingsControl.TargetOddsAdditional;
                    }
                    gameTypeSettings.MaxDeviancePercent = settingsControl.DeviancePercent;
                }
            }
            
            EnableSaving(false);
            bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void initialAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each edit passes the message that fits its own side of the initial < target rule.
            var isValid = ValidateAmountEditControl(initialAmountTextEdit, VALUE_CAN_T_BE_MORE_THAN_OR_EQUAL_TO_TARGET_JACKPOT_AMOUNT);
            EnableSaving(isValid);
        }

        private void targetAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            var isValid = ValidateAmountEditControl(targetAmountTextEdit, VALUE_CAN_T_BE_LESS_THAN_OR_EQUAL_TO_INITIAL_JACKPOT_AMOUNT);
            EnableSaving(isValid);
        }

        /// <summary>
        /// Both edits are read on every change, with empty text counting as zero, and the pair must
        /// satisfy initial &lt; target strictly. For example, initial 100 with target 100, or
        /// initial 500 with an empty target, both fail and set the error only on the edit that
        /// changed. On success, both errors are cleared so that a stale error on the other edit
        /// disappears.
        /// </summary>
        private bool ValidateAmountEditControl(Control control, string errorText)
        {
            var initialAmount = !string.IsNullOrWhiteSpace(initialAmountTextEdit.Text)
                ? Convert.ToDecimal(initialAmountTextEdit.EditValue)
                : decimal.Zero;
            var targetAmount = !string.IsNullOrWhiteSpace(targetAmountTextEdit.Text)
                ? Convert.ToDecimal(targetAmountTextEdit.EditValue)
                : decimal.Zero;
            if (initialAmount >= targetAmount)
            {
                dxErrorProvider.SetError(control, errorText);
                return false;
            }
            
            dxErrorProvider.SetError(initialAmountTextEdit, string.Empty);
            dxErrorProvider.SetError(targetAmountTextEdit, string.Empty);
            return true;
        }

        #endregion

        #region Designer

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LabelControl statusLabelControl;
        private LabelControl nameLabelControl;
        private LayoutControlItem nameLayoutControlItem;
        private LayoutControlItem statusLayoutControlItem;
        private LabelControl currentAmountLabelControl;
        private SpinEdit percentSpinEdit;
        private TextEdit initialAmountTextEdit;
        private LayoutControlItem initialAmountLayoutControlItem;
        private LayoutControlItem percentLayoutControlItem;
        private TextEdit targetAmountTextEdit;
        private LayoutControlItem targetAmountLayoutControlItem;
        private LayoutControlGroup jackpotParametersLayoutControlGroup;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private LayoutControlItem currentAmountLayoutControlItem;
        private LabelControl pendingInitialAmountLabelControl;
        private LabelControl nextJackpotLabelControl;
        private LayoutControlItem nextJackpotLayoutControlItem;
        private LayoutControlItem pendingInitialAmountLayoutControlItem;
        private LabelControl pendingTargetAmountLabelControl;
        private LabelControl pendingPercentLabelControl;
        private LayoutControlGroup jackpotPendingSettingsLayoutControlGroup;
        private LayoutControlItem pendingPercentLayoutControlItem;
        private LayoutControlItem pendingTargetAmountLlayoutControlItem;
        private EmptySpaceItem jackpotVerticalEmptySpaceItem;
        private LayoutControlGroup oddsParametersLayoutControlGroup;
        private LabelControl pendingEnabledLabelControl;
        private CheckEdit enabledCheckEdit;
        private EmptySpaceItem jackpotHorizontalEmptySpaceItem;
        private LayoutControlItem enabledLayoutControlItem;
        private LayoutControlItem pendingEnabledLayoutControlItem;
        private LayoutControlGroup layoutControlGroup1;
        private NavBarControl navBarControl;
        private LayoutControlItem layoutControlItem1;
        private LabelControl targetAmountCurencyLabelControl;
        private LabelControl currentAmountCurrencyLabelControl;
        private LayoutControlItem currentAmountCurrencyLayoutControlItem;
        private LayoutControlItem targetAmountCurencyLayoutControlItem;
        private LabelControl initialAmountCurrencyLabelControl;
        private LayoutControlItem initialAmountCurrencyLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        private LabelControl walletLabelControl;
        private LayoutControlItem walletLayoutControlItem;
        private LabelControl faceLabelControl;
        private LayoutControlItem faceLayoutControlItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;

        /// <summary>
        /// Disposes the component container, which holds the error provider, and then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout tree and its controls between BeginInit and EndInit. It also hooks the
        /// two amount EditValueChanged handlers and the Save and Cancel click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl = new LayoutControl();
            faceLabelControl = new LabelControl();
            walletLabelControl = new LabelControl();
            initialAmountCurrencyLabelControl = new LabelControl();
            targetAmountCurencyLabelControl = new LabelControl();
            currentAmountCurrencyLabelControl = new LabelControl();
            pendingEnabledLabelControl = new LabelControl();
            enabledCheckEdit = new CheckEdit();
            pendingTargetAmountLabelControl = new LabelControl();
            pendingPercentLabelControl = new LabelControl();
            pendingInitialAmountLabelControl = new LabelControl();
            targetAmountTextEdit = new TextEdit();
            percentSpinEdit = new SpinEdit();
            initialAmountTextEdit = new TextEdit();
            navBarControl = new NavBarControl();
            statusLabelControl = new LabelControl();
            currentAmountLabelControl = new LabelControl();
            nameLabelControl = new LabelControl();
            nextJackpotLabelControl = new LabelControl();
            layoutControlGroup = new LayoutControlGroup();
            nameLayoutControlItem = new LayoutControlItem();
            statusLayoutControlItem = new LayoutControlItem();
            jackpotParametersLayoutControlGroup = new LayoutControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            currentAmountLayoutControlItem = new LayoutControlItem();
            jackpotPendingSettingsLayoutControlGroup = new LayoutControlGroup();
            pendingInitialAmountLayoutControlItem = new LayoutControlItem();
            pendingPercentLayoutControlItem = new LayoutControlItem();
            pendingTargetAmountLlayoutControlItem = new LayoutControlItem();
            jackpotVerticalEmptySpaceItem = new EmptySpaceItem();
            jackpotHorizontalEmptySpaceItem = new EmptySpaceItem();
            initialAmountLayoutControlItem = new LayoutControlItem();
            percentLayoutControlItem = new LayoutControlItem();
            targetAmountLayoutControlItem = new LayoutControlItem();
            currentAmountCurrencyLayoutControlItem = new LayoutControlItem();
            targetAmountCurencyLayoutControlItem = new LayoutControlItem();
            initialAmountCurrencyLayoutControlItem = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            oddsParametersLayoutControlGroup = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            nextJackpotLayoutControlItem = new LayoutControlItem();
            enabledLayoutControlItem = new LayoutControlItem();
            pendingEnabledLayoutControlItem = new LayoutControlItem();
            walletLayoutControlItem = new LayoutControlItem();
            faceLayoutControlItem = new LayoutControlItem();
            cancelButton = new SimpleButton();
            saveButton = new SimpleButton();
            dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)enabledCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)targetAmountTextEdit.Properties).BeginInit();
            ((ISupportInitialize)percentSpinEdit.Properties).BeginInit();
            ((ISupportInitialize)initialAmountTextEdit.Properties).BeginInit();
            ((ISupportInitialize)navBarControl).BeginInit();
            ((ISupportInitialize)layoutControlGroup).BeginInit();
            ((ISupportInitialize)nameLayoutControlItem).BeginInit();
            ((ISupportInitialize)statusLayoutControlItem).BeginInit();
            ((ISupportInitialize)jackpotParametersLayoutControlGroup).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)currentAmountLayoutControlItem).BeginInit();
            ((ISupportInitialize)jackpotPendingSettingsLayoutControlGroup).BeginInit();
            ((ISupportInitialize)pendingInitialAmountLayoutControlItem).BeginInit();
            ((ISupportInitialize)pendingPercentLayoutControlItem).BeginInit();
            ((ISupportInitialize)pendingTargetAmountLlayoutControlItem).BeginInit();
            ((ISupportInitialize)jackpotVerticalEmptySpaceItem).BeginInit();
            ((ISupportInitialize)jackpotHorizontalEmptySpaceItem).BeginInit();
            ((ISupportInitialize)initialAmountLayoutControlItem).BeginInit();
            ((ISupportInitialize)percentLayoutControlItem).BeginInit();
            ((ISupportInitialize)targetAmountLayoutControlItem).BeginInit();
            ((ISupportInitialize)currentAmountCurrencyLayoutControlItem).BeginInit();
            ((ISupportInitialize)targetAmountCurencyLayoutControlItem).BeginInit();
            ((ISupportInitialize)initialAmountCurrencyLayoutControlItem).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)oddsParametersLayoutControlGroup).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)nextJackpotLayoutControlItem).BeginInit();
            ((ISupportInitialize)enabledLayoutControlItem).BeginInit();
            ((ISupportInitialize)pendingEnabledLayoutControlItem).BeginInit();
            ((ISupportInitialize)walletLayoutControlItem).BeginInit();
            ((ISupportInitialize)faceLayoutControlItem).BeginInit();
            ((ISupportInitialize)dxErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            layoutControl.Controls.Add(faceLabelControl);
            layoutControl.Controls.Add(walletLabelControl);
            layoutControl.Controls.Add(initialAmountCurrencyLabelControl);
            layoutControl.Controls.Add(targetAmountCurencyLabelControl);
            layoutControl.Controls.Add(currentAmountCurrencyLabelControl);
            layoutControl.Controls.Add(pendingEnabledLabelControl);
            layoutControl.Controls.Add(enabledCheckEdit);
            layoutControl.Controls.Add(pendingTargetAmountLabelControl);
            layoutControl.Controls.Add(pendingPercentLabelControl);
            layoutControl.Controls.Add(pendingInitialAmountLabelControl);
            layoutControl.Controls.Add(targetAmountTextEdit);
            layoutControl.Controls.Add(percentSpinEdit);
            layoutControl.Controls.Add(initialAmountTextEdit);
            layoutControl.Controls.Add(navBarControl);
            layoutControl.Controls.Add(statusLabelControl);
            layoutControl.Controls.Add(currentAmountLabelControl);
            layoutControl.Controls.Add(nameLabelControl);
            layoutControl.Controls.Add(nextJackpotLabelControl);
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsItemText.TextAlignMode = TextAlignMode.AlignInGroups;
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new Size(524, 688);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // faceLabelControl
            // 
            faceLabelControl.Location = new Point(52, 12);
            faceLabelControl.Name = "faceLabelControl";
            faceLabelControl.Size = new Size(304, 20);
            faceLabelControl.StyleController = layoutControl;
            faceLabelControl.TabIndex = 32;
            // 
            // walletLabelControl
            // 
            walletLabelControl.Location = new Point(52, 60);
            walletLabelControl.Name = "walletLabelControl";
            walletLabelControl.Size = new Size(304, 20);
            walletLabelControl.StyleController = layoutControl;
            walletLabelControl.TabIndex = 31;
            // 
            // initialAmountCurrencyLabelControl
            // 
            initialAmountCurrencyLabelControl.Location = new Point(316, 198);
            initialAmountCurrencyLabelControl.Name = "initialAmountCurrencyLabelControl";
            initialAmountCurrencyLabelControl.Size = new Size(30, 20);
            initialAmountCurrencyLabelControl.StyleController = layoutControl;
            initialAmountCurrencyLabelControl.TabIndex = 30;
            // 
            // targetAmountCurencyLabelControl
            // 
            targetAmountCurencyLabelControl.Location = new Point(316, 246);
            targetAmountCurencyLabelControl.Name = "targetAmountCurencyLabelControl";
            targetAmountCurencyLabelControl.Size = new Size(30, 20);
            targetAmountCurencyLabelControl.StyleController = layoutControl;
            targetAmountCurencyLabelControl.TabIndex = 29;
            // 
            // currentAmountCurrencyLabelControl
            // 
            currentAmountCurrencyLabelControl.Location = new Point(316, 174);
            currentAmountCurrencyLabelControl.Name = "currentAmountCurrencyLabelControl";
            currentAmountCurrencyLabelControl.Size = new Size(30, 20);
            currentAmountCurrencyLabelControl.StyleController = layoutControl;
            currentAmountCurrencyLabelControl.TabIndex = 27;
            // 
            // pendingEnabledLabelControl
            // 
            pendingEnabledLabelControl.AllowHtmlString = true;
            pendingEnabledLabelControl.Location = new Point(360, 108);
            pendingEnabledLabelControl.Name = "pendingEnabledLabelControl";
            pendingEnabledLabelControl.Size = new Size(152, 20);
            pendingEnabledLabelControl.StyleController = layoutControl;
            pendingEnabledLabelControl.TabIndex = 25;
            // 
            // enabledCheckEdit
            // 
            enabledCheckEdit.Location = new Point(12, 108);
            enabledCheckEdit.Name = "enabledCheckEdit";
            enabledCheckEdit.Properties.Caption = "Enabled";
            enabledCheckEdit.Size = new Size(344, 19);
            enabledCheckEdit.StyleController = layoutControl;
            enabledCheckEdit.TabIndex = 24;
            // 
            // pendingTargetAmountLabelControl
            // 
            pendingTargetAmountLabelControl.AllowHtmlString = true;
            pendingTargetAmountLabelControl.Location = new Point(360, 246);
            pendingTargetAmountLabelControl.Name = "pendingTargetAmountLabelControl";
            pendingTargetAmountLabelControl.Size = new Size(103, 20);
            pendingTargetAmountLabelControl.StyleController = layoutControl;
            pendingTargetAmountLabelControl.TabIndex = 18;
            // 
            // pendingPercentLabelControl
            // 
            pendingPercentLabelControl.AllowHtmlString = true;
            pendingPercentLabelControl.Location = new Point(360, 222);
            pendingPercentLabelControl.Name = "pendingPercentLabelControl";
            pendingPercentLabelControl.Size = new Size(103, 20);
            pendingPercentLabelControl.StyleController = layoutControl;
            pendingPercentLabelControl.TabIndex = 17;
            // 
            // pendingInitialAmountLabelControl
            // 
            pendingInitialAmountLabelControl.AllowHtmlString = true;
            pendingInitialAmountLabelControl.Location = new Point(360, 198);
            pendingInitialAmountLabelControl.Name = "pendingInitialAmountLabelControl";
            pendingInitialAmountLabelControl.Size = new Size(103, 20);
            pendingInitialAmountLabelControl.StyleController = layoutControl;
            pendingInitialAmountLabelControl.TabIndex = 16;
            // 
            // targetAmountTextEdit
            // 
            targetAmountTextEdit.EditValue = "";
            targetAmountTextEdit.Location = new Point(156, 246);
            targetAmountTextEdit.Name = "targetAmountTextEdit";
            targetAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            targetAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            targetAmountTextEdit.Size = new Size(156, 20);
            targetAmountTextEdit.StyleController = layoutControl;
            targetAmountTextEdit.TabIndex = 9;
            targetAmountTextEdit.EditValueChanged += targetAmountTextEdit_EditValueChanged;
            // 
            // percentSpinEdit
            // 
            percentSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            percentSpinEdit.Location = new Point(156, 222);
            percentSpinEdit.Name = "percentSpinEdit";
            percentSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            percentSpinEdit.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            percentSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            percentSpinEdit.Size = new Size(156, 20);
            percentSpinEdit.StyleController = layoutControl;
            percentSpinEdit.TabIndex = 8;
            // 
            // initialAmountTextEdit
            // 
            initialAmountTextEdit.EditValue = "";
            initialAmountTextEdit.Location = new Point(156, 198);
            initialAmountTextEdit.Name = "initialAmountTextEdit";
            initialAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            initialAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            initialAmountTextEdit.Size = new Size(156, 20);
            initialAmountTextEdit.StyleController = layoutControl;
            initialAmountTextEdit.TabIndex = 7;
            initialAmountTextEdit.EditValueChanged += initialAmountTextEdit_EditValueChanged;
            // 
            // navBarControl
            // 
            navBarControl.ActiveGroup = null;
            navBarControl.Appearance.GroupHeader.BackColor = Color.Blue;
            navBarControl.Appearance.GroupHeader.Options.UseBackColor = true;
            navBarControl.Appearance.NavigationPaneHeader.BackColor = Color.Red;
            navBarControl.Appearance.NavigationPaneHeader.Options.UseBackColor = true;
            navBarControl.ContentButtonHint = null;
            navBarControl.ExplorerBarGroupInterval = 1;
            navBarControl.ExplorerBarGroupOuterIndent = 0;
            navBarControl.Location = new Point(24, 324);
            navBarControl.Name = "navBarControl";
            navBarControl.OptionsNavPane.ExpandedWidth = 476;
            navBarControl.Size = new Size(476, 340);
            navBarControl.SkinExplorerBarViewScrollStyle = SkinExplorerBarViewScrollStyle.ScrollBar;
            navBarControl.StoreDefaultPaintStyleName = true;
            navBarControl.TabIndex = 26;
            navBarControl.Text = "navBarControl1";
            // 
            // statusLabelControl
            // 
            statusLabelControl.Appearance.FontStyleDelta = FontStyle.Bold;
            statusLabelControl.Appearance.Options.UseFont = true;
            statusLabelControl.Location = new Point(52, 84);
            statusLabelControl.Name = "statusLabelControl";
            statusLabelControl.Size = new Size(304, 20);
            statusLabelControl.StyleController = layoutControl;
            statusLabelControl.TabIndex = 5;
            // 
            // currentAmountLabelControl
            // 
            currentAmountLabelControl.Appearance.Options.UseTextOptions = true;
            currentAmountLabelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            currentAmountLabelControl.Location = new Point(156, 174);
            currentAmountLabelControl.Name = "currentAmountLabelControl";
            currentAmountLabelControl.Size = new Size(156, 20);
            currentAmountLabelControl.StyleController = layoutControl;
            currentAmountLabelControl.TabIndex = 6;
            // 
            // nameLabelControl
            // 
            nameLabelControl.Location = new Point(52, 36);
            nameLabelControl.Name = "nameLabelControl";
            nameLabelControl.Size = new Size(304, 20);
            nameLabelControl.StyleController = layoutControl;
            nameLabelControl.TabIndex = 4;
            // 
            // nextJackpotLabelControl
            // 
            nextJackpotLabelControl.Location = new Point(360, 12);
            nextJackpotLabelControl.Name = "nextJackpotLabelControl";
            nextJackpotLabelControl.Size = new Size(152, 92);
            nextJackpotLabelControl.StyleController = layoutControl;
            nextJackpotLabelControl.TabIndex = 15;
            nextJackpotLabelControl.Text = "Next Jackpot\r\n(changed by admin\r\n)";
            // 
            // layoutControlGroup
            // 
            layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new BaseLayoutItem[] { nameLayoutControlItem, statusLayoutControlItem, jackpotParametersLayoutControlGroup, oddsParametersLayoutControlGroup, nextJackpotLayoutControlItem, enabledLayoutControlItem, pendingEnabledLayoutControlItem, walletLayoutControlItem, faceLayoutControlItem });
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = "Root";
            layoutControlGroup.Size = new Size(524, 688);
            layoutControlGroup.TextVisible = false;
            // 
            // nameLayoutControlItem
            // 
            nameLayoutControlItem.Control = nameLabelControl;
            nameLayoutControlItem.CustomizationFormText = "Jackpot";
            nameLayoutControlItem.Location = new Point(0, 24);
            nameLayoutControlItem.MaxSize = new Size(0, 24);
            nameLayoutControlItem.MinSize = new Size(1, 24);
            nameLayoutControlItem.Name = "nameLayoutControlItem";
            nameLayoutControlItem.Size = new Size(348, 24);
            nameLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            nameLayoutControlItem.Text = "Jackpot";
            nameLayoutControlItem.TextSize = new Size(37, 13);
            // 
            // statusLayoutControlItem
            // 
            statusLayoutControlItem.Control = statusLabelControl;
            statusLayoutControlItem.CustomizationFormText = "Status";
            statusLayoutControlItem.Location = new Point(0, 72);
            statusLayoutControlItem.MaxSize = new Size(0, 24);
            statusLayoutControlItem.MinSize = new Size(1, 24);
            statusLayoutControlItem.Name = "statusLayoutControlItem";
            statusLayoutControlItem.Size = new Size(348, 24);
            statusLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            statusLayoutControlItem.Text = "Status";
            statusLayoutControlItem.TextSize = new Size(37, 13);
            // 
            // jackpotParametersLayoutControlGroup
            // 
            jackpotParametersLayoutControlGroup.CustomizationFormText = "Jackpot Parameters";
            jackpotParametersLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup1 });
            jackpotParametersLayoutControlGroup.Location = new Point(0, 120);
            jackpotParametersLayoutControlGroup.Name = "jackpotParametersLayoutControlGroup";
            jackpotParametersLayoutControlGroup.Size = new Size(504, 162);
            jackpotParametersLayoutControlGroup.Text = "Jackpot Parameters";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { currentAmountLayoutControlItem, jackpotPendingSettingsLayoutControlGroup, initialAmountLayoutControlItem, percentLayoutControlItem, targetAmountLayoutControlItem, currentAmountCurrencyLayoutControlItem, targetAmountCurencyLayoutControlItem, initialAmountCurrencyLayoutControlItem, emptySpaceItem1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 34, 9, 9);
            layoutControlGroup1.Size = new Size(480, 120);
            layoutControlGroup1.TextVisible = false;
            // 
            // currentAmountLayoutControlItem
            // 
            currentAmountLayoutControlItem.Control = currentAmountLabelControl;
            currentAmountLayoutControlItem.CustomizationFormText = "Current Jackpot Amount";
            currentAmountLayoutControlItem.Location = new Point(0, 0);
            currentAmountLayoutControlItem.MaxSize = new Size(0, 24);
            currentAmountLayoutControlItem.MinSize = new Size(125, 24);
            currentAmountLayoutControlItem.Name = "currentAmountLayoutControlItem";
            currentAmountLayoutControlItem.Size = new Size(280, 24);
            currentAmountLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            currentAmountLayoutControlItem.Text = "Current Jackpot Amount";
            currentAmountLayoutControlItem.TextSize = new Size(117, 13);
            // 
            // jackpotPendingSettingsLayoutControlGroup
            // 
            jackpotPendingSettingsLayoutControlGroup.CustomizationFormText = "layoutControlGroup4";
            jackpotPendingSettingsLayoutControlGroup.GroupBordersVisible = false;
            jackpotPendingSettingsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { pendingInitialAmountLayoutControlItem, pendingPercentLayoutControlItem, pendingTargetAmountLlayoutControlItem, jackpotVerticalEmptySpaceItem, jackpotHorizontalEmptySpaceItem });
            jackpotPendingSettingsLayoutControlGroup.Location = new Point(314, 0);
            jackpotPendingSettingsLayoutControlGroup.Name = "jackpotPendingSettingsLayoutControlGroup";
            jackpotPendingSettingsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            jackpotPendingSettingsLayoutControlGroup.Size = new Size(117, 96);
            jackpotPendingSettingsLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            // 
            // pendingInitialAmountLayoutControlItem
            // 
            pendingInitialAmountLayoutControlItem.Control = pendingInitialAmountLabelControl;
            pendingInitialAmountLayoutControlItem.CustomizationFormText = "layoutControlItem13";
            pendingInitialAmountLayoutControlItem.Location = new Point(10, 24);
            pendingInitialAmountLayoutControlItem.MaxSize = new Size(0, 24);
            pendingInitialAmountLayoutControlItem.MinSize = new Size(1, 24);
            pendingInitialAmountLayoutControlItem.Name = "pendingInitialAmountLayoutControlItem";
            pendingInitialAmountLayoutControlItem.Size = new Size(107, 24);
            pendingInitialAmountLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            pendingInitialAmountLayoutControlItem.TextSize = new Size(0, 0);
            pendingInitialAmountLayoutControlItem.TextVisible = false;
            // 
            // pendingPercentLayoutControlItem
            // 
            pendingPercentLayoutControlItem.Control = pendingPercentLabelControl;
            pendingPercentLayoutControlItem.CustomizationFormText = "layoutControlItem14";
            pendingPercentLayoutControlItem.Location = new Point(10, 48);
            pendingPercentLayoutControlItem.MaxSize = new Size(0, 24);
            pendingPercentLayoutControlItem.MinSize = new Size(1, 24);
            pendingPercentLayoutControlItem.Name = "pendingPercentLayoutControlItem";
            pendingPercentLayoutControlItem.Size = new Size(107, 24);
            pendingPercentLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            pendingPercentLayoutControlItem.TextSize = new Size(0, 0);
            pendingPercentLayoutControlItem.TextVisible = false;
            // 
            // pendingTargetAmountLlayoutControlItem
            // 
            pendingTargetAmountLlayoutControlItem.Control = pendingTargetAmountLabelControl;
            pendingTargetAmountLlayoutControlItem.CustomizationFormText = "layoutControlItem15";
            pendingTargetAmountLlayoutControlItem.Location = new Point(10, 72);
            pendingTargetAmountLlayoutControlItem.MaxSize = new Size(0, 24);
            pendingTargetAmountLlayoutControlItem.MinSize = new Size(1, 24);
            pendingTargetAmountLlayoutControlItem.Name = "pendingTargetAmountLlayoutControlItem";
            pendingTargetAmountLlayoutControlItem.Size = new Size(107, 24);
            pendingTargetAmountLlayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            pendingTargetAmountLlayoutControlItem.TextSize = new Size(0, 0);
            pendingTargetAmountLlayoutControlItem.TextVisible = false;
            // 
            // jackpotVerticalEmptySpaceItem
            // 
            jackpotVerticalEmptySpaceItem.AllowHotTrack = false;
            jackpotVerticalEmptySpaceItem.CustomizationFormText = "emptySpaceItem1";
            jackpotVerticalEmptySpaceItem.Location = new Point(0, 0);
            jackpotVerticalEmptySpaceItem.Name = "jackpotVerticalEmptySpaceItem";
            jackpotVerticalEmptySpaceItem.Size = new Size(10, 96);
            jackpotVerticalEmptySpaceItem.TextSize = new Size(0, 0);
            // 
            // jackpotHorizontalEmptySpaceItem
            // 
            jackpotHorizontalEmptySpaceItem.AllowHotTrack = false;
            jackpotHorizontalEmptySpaceItem.CustomizationFormText = "jackpotHorizontalEmptySpaceItem";
            jackpotHorizontalEmptySpaceItem.Location = new Point(10, 0);
            jackpotHorizontalEmptySpaceItem.Name = "jackpotHorizontalEmptySpaceItem";
            jackpotHorizontalEmptySpaceItem.Size = new Size(107, 24);
            jackpotHorizontalEmptySpaceItem.TextSize = new Size(0, 0);
            // 
            // initialAmountLayoutControlItem
            // 
            initialAmountLayoutControlItem.Control = initialAmountTextEdit;
            initialAmountLayoutControlItem.CustomizationFormText = "Initial Jackpot Amount";
            initialAmountLayoutControlItem.Location = new Point(0, 24);
            initialAmountLayoutControlItem.MaxSize = new Size(0, 24);
            initialAmountLayoutControlItem.MinSize = new Size(1, 24);
            initialAmountLayoutControlItem.Name = "initialAmountLayoutControlItem";
            initialAmountLayoutControlItem.Size = new Size(280, 24);
            initialAmountLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            initialAmountLayoutControlItem.Text = "Initial Jackpot Amount";
            initialAmountLayoutControlItem.TextSize = new Size(117, 13);
            // 
            // percentLayoutControlItem
            // 
            percentLayoutControlItem.Control = percentSpinEdit;
            percentLayoutControlItem.CustomizationFormText = "Jackpot Percent";
            percentLayoutControlItem.Location = new Point(0, 48);
            percentLayoutControlItem.MaxSize = new Size(0, 24);
            percentLayoutControlItem.MinSize = new Size(1, 24);
            percentLayoutControlItem.Name = "percentLayoutControlItem";
            percentLayoutControlItem.Size = new Size(280, 24);
            percentLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            percentLayoutControlItem.Text = "Jackpot Percent";
            percentLayoutControlItem.TextSize = new Size(117, 13);
            // 
            // targetAmountLayoutControlItem
            // 
            targetAmountLayoutControlItem.Control = targetAmountTextEdit;
            targetAmountLayoutControlItem.CustomizationFormText = "Target Jackpot Amount";
            targetAmountLayoutControlItem.Location = new Point(0, 72);
            targetAmountLayoutControlItem.MaxSize = new Size(0, 24);
            targetAmountLayoutControlItem.MinSize = new Size(1, 24);
            targetAmountLayoutControlItem.Name = "targetAmountLayoutControlItem";
            targetAmountLayoutControlItem.Size = new Size(280, 24);
            targetAmountLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            targetAmountLayoutControlItem.Text = "Target Jackpot Amount";
            targetAmountLayoutControlItem.TextSize = new Size(117, 13);
            // 
            // currentAmountCurrencyLayoutControlItem
            // 
            currentAmountCurrencyLayoutControlItem.Control = currentAmountCurrencyLabelControl;
            currentAmountCurrencyLayoutControlItem.CustomizationFormText = "currentAmountCurrencyLayoutControlItem";
            currentAmountCurrencyLayoutControlItem.Location = new Point(280, 0);
            currentAmountCurrencyLayoutControlItem.MaxSize = new Size(34, 24);
            currentAmountCurrencyLayoutControlItem.MinSize = new Size(34, 24);
            currentAmountCurrencyLayoutControlItem.Name = "currentAmountCurrencyLayoutControlItem";
            currentAmountCurrencyLayoutControlItem.Size = new Size(34, 24);
            currentAmountCurrencyLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            currentAmountCurrencyLayoutControlItem.TextSize = new Size(0, 0);
            currentAmountCurrencyLayoutControlItem.TextVisible = false;
            // 
            // targetAmountCurencyLayoutControlItem
            // 
            targetAmountCurencyLayoutControlItem.Control = targetAmountCurencyLabelControl;
            targetAmountCurencyLayoutControlItem.CustomizationFormText = "targetAmountCurencyLayoutControlItem";
            targetAmountCurencyLayoutControlItem.Location = new Point(280, 72);
            targetAmountCurencyLayoutControlItem.MaxSize = new Size(34, 24);
            targetAmountCurencyLayoutControlItem.MinSize = new Size(34, 24);
            targetAmountCurencyLayoutControlItem.Name = "targetAmountCurencyLayoutControlItem";
            targetAmountCurencyLayoutControlItem.Size = new Size(34, 24);
            targetAmountCurencyLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            targetAmountCurencyLayoutControlItem.TextSize = new Size(0, 0);
            targetAmountCurencyLayoutControlItem.TextVisible = false;
            // 
            // initialAmountCurrencyLayoutControlItem
            // 
            initialAmountCurrencyLayoutControlItem.Control = initialAmountCurrencyLabelControl;
            initialAmountCurrencyLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            initialAmountCurrencyLayoutControlItem.Location = new Point(280, 24);
            initialAmountCurrencyLayoutControlItem.MaxSize = new Size(34, 24);
            initialAmountCurrencyLayoutControlItem.MinSize = new Size(34, 24);
            initialAmountCurrencyLayoutControlItem.Name = "initialAmountCurrencyLayoutControlItem";
            initialAmountCurrencyLayoutControlItem.Size = new Size(34, 24);
            initialAmountCurrencyLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            initialAmountCurrencyLayoutControlItem.TextSize = new Size(0, 0);
            initialAmountCurrencyLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(280, 48);
            emptySpaceItem1.MaxSize = new Size(34, 0);
            emptySpaceItem1.MinSize = new Size(34, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(34, 24);
            emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // oddsParametersLayoutControlGroup
            // 
            oddsParametersLayoutControlGroup.CustomizationFormText = "layoutControlGroup4";
            oddsParametersLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            oddsParametersLayoutControlGroup.Location = new Point(0, 282);
            oddsParametersLayoutControlGroup.Name = "oddsParametersLayoutControlGroup";
            oddsParametersLayoutControlGroup.Size = new Size(504, 386);
            oddsParametersLayoutControlGroup.Text = "Odds Parameters";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = navBarControl;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(480, 344);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // nextJackpotLayoutControlItem
            // 
            nextJackpotLayoutControlItem.Control = nextJackpotLabelControl;
            nextJackpotLayoutControlItem.CustomizationFormText = "layoutControlItem12";
            nextJackpotLayoutControlItem.Location = new Point(348, 0);
            nextJackpotLayoutControlItem.MinSize = new Size(1, 17);
            nextJackpotLayoutControlItem.Name = "nextJackpotLayoutControlItem";
            nextJackpotLayoutControlItem.Size = new Size(156, 96);
            nextJackpotLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            nextJackpotLayoutControlItem.TextSize = new Size(0, 0);
            nextJackpotLayoutControlItem.TextVisible = false;
            // 
            // enabledLayoutControlItem
            // 
            enabledLayoutControlItem.Control = enabledCheckEdit;
            enabledLayoutControlItem.CustomizationFormText = "enabledLayoutControlItem";
            enabledLayoutControlItem.Location = new Point(0, 96);
            enabledLayoutControlItem.MaxSize = new Size(0, 24);
            enabledLayoutControlItem.MinSize = new Size(1, 24);
            enabledLayoutControlItem.Name = "enabledLayoutControlItem";
            enabledLayoutControlItem.Size = new Size(348, 24);
            enabledLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            enabledLayoutControlItem.TextSize = new Size(0, 0);
            enabledLayoutControlItem.TextVisible = false;
            // 
            // pendingEnabledLayoutControlItem
            // 
            pendingEnabledLayoutControlItem.Control = pendingEnabledLabelControl;
            pendingEnabledLayoutControlItem.CustomizationFormText = "pendingEnabledLayoutControlItem";
            pendingEnabledLayoutControlItem.Location = new Point(348, 96);
            pendingEnabledLayoutControlItem.MaxSize = new Size(0, 24);
            pendingEnabledLayoutControlItem.MinSize = new Size(1, 24);
            pendingEnabledLayoutControlItem.Name = "pendingEnabledLayoutControlItem";
            pendingEnabledLayoutControlItem.Size = new Size(156, 24);
            pendingEnabledLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            pendingEnabledLayoutControlItem.TextSize = new Size(0, 0);
            pendingEnabledLayoutControlItem.TextVisible = false;
            // 
            // walletLayoutControlItem
            // 
            walletLayoutControlItem.Control = walletLabelControl;
            walletLayoutControlItem.CustomizationFormText = "Wallet";
            walletLayoutControlItem.Location = new Point(0, 48);
            walletLayoutControlItem.MaxSize = new Size(0, 24);
            walletLayoutControlItem.MinSize = new Size(1, 24);
            walletLayoutControlItem.Name = "walletLayoutControlItem";
            walletLayoutControlItem.Size = new Size(348, 24);
            walletLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            walletLayoutControlItem.Text = "Wallet";
            walletLayoutControlItem.TextSize = new Size(37, 13);
            // 
            // faceLayoutControlItem
            // 
            faceLayoutControlItem.Control = faceLabelControl;
            faceLayoutControlItem.Location = new Point(0, 0);
            faceLayoutControlItem.MaxSize = new Size(0, 24);
            faceLayoutControlItem.MinSize = new Size(1, 24);
            faceLayoutControlItem.Name = "faceLayoutControlItem";
            faceLayoutControlItem.Size = new Size(348, 24);
            faceLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            faceLayoutControlItem.Text = "Face";
            faceLayoutControlItem.TextSize = new Size(37, 13);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.Location = new Point(426, 692);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(82, 22);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.Click += cancelButton_Click;
            // 
            // saveButton
            // 
            saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveButton.Location = new Point(340, 692);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(80, 22);
            saveButton.TabIndex = 1;
            saveButton.Text = "Save";
            saveButton.Click += saveButton_Click;
            // 
            // dxErrorProvider
            // 
            dxErrorProvider.ContainerControl = this;
            // 
            // EditGoldJackpotForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 726);
            Controls.Add(layoutControl);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditGoldJackpotForm";
            ShowIcon = false;
            Text = "EditGoldJackpotForm";
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)enabledCheckEdit.Properties).EndInit();
            ((ISupportInitialize)targetAmountTextEdit.Properties).EndInit();
            ((ISupportInitialize)percentSpinEdit.Properties).EndInit();
            ((ISupportInitialize)initialAmountTextEdit.Properties).EndInit();
            ((ISupportInitialize)navBarControl).EndInit();
            ((ISupportInitialize)layoutControlGroup).EndInit();
            ((ISupportInitialize)nameLayoutControlItem).EndInit();
            ((ISupportInitialize)statusLayoutControlItem).EndInit();
            ((ISupportInitialize)jackpotParametersLayoutControlGroup).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)currentAmountLayoutControlItem).EndInit();
            ((ISupportInitialize)jackpotPendingSettingsLayoutControlGroup).EndInit();
            ((ISupportInitialize)pendingInitialAmountLayoutControlItem).EndInit();
            ((ISupportInitialize)pendingPercentLayoutControlItem).EndInit();
            ((ISupportInitialize)pendingTargetAmountLlayoutControlItem).EndInit();
            ((ISupportInitialize)jackpotVerticalEmptySpaceItem).EndInit();
            ((ISupportInitialize)jackpotHorizontalEmptySpaceItem).EndInit();
            ((ISupportInitialize)initialAmountLayoutControlItem).EndInit();
            ((ISupportInitialize)percentLayoutControlItem).EndInit();
            ((ISupportInitialize)targetAmountLayoutControlItem).EndInit();
            ((ISupportInitialize)currentAmountCurrencyLayoutControlItem).EndInit();
            ((ISupportInitialize)targetAmountCurencyLayoutControlItem).EndInit();
            ((ISupportInitialize)initialAmountCurrencyLayoutControlItem).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)oddsParametersLayoutControlGroup).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)nextJackpotLayoutControlItem).EndInit();
            ((ISupportInitialize)enabledLayoutControlItem).EndInit();
            ((ISupportInitialize)pendingEnabledLayoutControlItem).EndInit();
            ((ISupportInitialize)walletLayoutControlItem).EndInit();
            ((ISupportInitialize)faceLayoutControlItem).EndInit();
            ((ISupportInitialize)dxErrorProvider).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
