/*
 * A DevExpress dialog that creates or edits a simulator strategy stored in a bean object. The bean
 * is both the data source and the sink. The constructor registers UpdateFields and OnSaveFinished
 * as the bean's callbacks, so the bean triggers filling the controls and reports save results.
 * Clicking Save validates the form, copies every control value into the bean, disables the button
 * and calls the bean's Save delegate. The save result then closes the form or re-enables the
 * button. Choosing a wallet notifies the bean and shows its currency code next to the coin range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
    internal class UniSimulatorStrategyForm : BaseForm
    {
        /// <summary>
        /// Shared with the caller. The form reads it in UpdateFields and the handlers, and writes
        /// it back only in saveButton_Click.
        /// </summary>
        private readonly UniSimulatorStrategyBean bean;
        private const string CURRENT_BALANCE = "Current Balance";
        private const string EDIT_SIMULATION_STRATEGY = "Edit Simulator Strategy";

        /// <summary>
        /// Holds the form height after the constructor has removed the row of the item it hid.
        /// </summary>
        private readonly int defaultHeight;

        private IContainer components;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;
        private DXValidationProvider dxValidationProvider;
        private LayoutControl layoutControl;
        private TextEdit actionDelayTE;
        private CheckEdit allowRebuyCheck;
        private TextEdit strategyNameTextEdit;
        private TextEdit buyInTE;
        private TextEdit roundNumberTE;
        private ComboBoxEdit strategyTypeComboBoxEdit;
        private TextEdit mashineNameTE;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem machineNameLayoutControlItem;
        private LayoutControlItem roundNumberLayoutControlItem;
        private LayoutControlItem buyInLayoutControlItem;
        private LayoutControlItem actionDelayLayoutControlItem;
        private LayoutControlItem strategyTypeLayoutControlItem;
        private LayoutControlItem allowRebuyLayoutControlItem;
        private LabelControl creditsLabelControl;
        private LabelControl secLabelControl;
        private LayoutControlItem secLayoutControlItem;
        private LayoutControlItem creditsLayoutControlItem;
        private LayoutControlGroup commonLayoutControlGroup;
        private LayoutControlItem strategyNameLayoutControlItem;
        private LayoutControlGroup specificLayoutControlGroup;
        private TextEdit balanceTextEdit;
        private LayoutControlItem initialBalanceLayoutControlItem;
        private SpinEdit botsNumberSpinEdit;
        private LayoutControlItem botsNumberLayoutControlItem;
        private CheckEdit enableCheckEdit;
        private LayoutControlItem enableLayoutControlItem;
        private LabelControl statusLabelControl;
        private LayoutControlItem statusLayoutControlItem;
        private LabelControl coinWalletLabelControl;
        private NumericRangeControl coinValuesDoubleRangeControl;
        private LayoutControlItem coinValuesLayoutControlItem;
        private LayoutControlItem coinChipsLayoutControlItem;
        private LayoutControlGroup casinoSettingsLayoutControlGroup;
        private ComboBoxEdit walletComboBoxEdit;
        private LayoutControlItem walletLayoutControlItem;
        private ComboBoxEdit faceComboBoxEdit;
        private LayoutControlItem faceLayoutControlItem;

        /// <summary>
        /// Builds the controls. Both public paths reach it through constructor chaining, so the
        /// controls exist before the bean is wired up.
        /// </summary>
        private UniSimulatorStrategyForm()
        {
            InitializeComponent();

            statusLabelControl.Appearance.Font = new Font(statusLabelControl.Appearance.Font, FontStyle.Bold);
            DevExpressControlHelper.IncludeBarManager(this);

            // The strategy name is the only field with a validation rule. It is checked on Save
            // and whenever the name box raises Validated.
            dxValidationProvider.SetValidationRule(strategyNameTextEdit, new RequiredValidationRule());
        }

        public UniSimulatorStrategyForm(UniSimulatorStrategyBean bean) : this()
        {
            this.bean = bean;
            // Hands the bean two callbacks. OnSaveFinished may be invoked off the UI thread, so it
            // marshals itself. FieldsUpdate lets the bean push its values into the controls.
            this.bean.OnSaveFinished = OnSaveFinished;
            this.bean.FieldsUpdate = UpdateFields;

            // Exactly one of the Enable Now and Status rows is hidden in each mode. The form
            // shrinks by that item's height so no empty gap is left. For example, the 23-pixel
            // Enable row is removed in edit mode, and the 24-pixel Status row in create mode.
            if (bean.EditMode)
            {
                walletComboBoxEdit.Properties.ReadOnly = true;
                DevExpressControlHelper.ShowLayoutItem(enableLayoutControlItem, false);
                Height -= enableLayoutControlItem.Height;
            }
            else
            {
                DevExpressControlHelper.ShowLayoutItem(statusLayoutControlItem, false);
                Height -= statusLayoutControlItem.Height;
            }
            defaultHeight = Height;

            // The face row is shown or hidden by the bean, but its items are loaded in both cases.
            DevExpressControlHelper.ShowLayoutItem(faceLayoutControlItem, bean.FaceVisible);
            faceComboBoxEdit.Properties.Items.AddRange(bean.Faces);
        }

        private string Face
        {
            get { return (string)faceComboBoxEdit.SelectedItem; }
            set { faceComboBoxEdit.SelectedItem = value; }
        }

        private string StrategyName
        {
            get { return strategyNameTextEdit.Text; }
            set { strategyNameTextEdit.Text = value; }
        }

        /// <summary>
        /// Returns null when nothing is selected, because the cast is applied to the combo's
        /// SelectedItem.
        /// </summary>
        private ComboDictionaryItem<BizLogic.BLBaseGUID> SelectedStrategyType
        {
            get { return (ComboDictionaryItem<BizLogic.BLBaseGUID>)strategyTypeComboBoxEdit.SelectedItem; }
            set { strategyTypeComboBoxEdit.SelectedItem = value; }
        }

        /// <summary>
        /// Write-only. The status appears only as the label text taken from the item's Value.
        /// </summary>
        private ComboDictionaryItem<BizLogic.BLBaseGUID> SelectedStrategyStatus
        {
            set { statusLabelControl.Text = value.Value; }
        }

        private decimal InitialBalance
        {
            // Expects EditValue to hold a boxed decimal, because the unboxing cast accepts no
            // other type.
            get { return (decimal)balanceTextEdit.EditValue; }
            set { balanceTextEdit.EditValue = value; }
        }

        private int BotsNumber
        {
            // The spin editor, as set up in InitializeComponent, has an integer mask and a maximum
            // of 100.
            get { return NumericUtils.ParseInt(botsNumberSpinEdit.Value); }
            set { botsNumberSpinEdit.EditValue = value.ToString(); }
        }

        private string MashineName
        {
            get { return mashineNameTE.Text; }
            set { mashineNameTE.Text = value; }
        }

        private int BuyIn
        {
            get { return NumericUtils.ParseInt(buyInTE.Text); }
            set { buyInTE.Text = value.ToString(); }
        }

        private int RoundNumber
        {
            get { return NumericUtils.ParseInt(roundNumberTE.Text); }
            set { roundNumberTE.Text = value.ToString(); }
        }

        private decimal CoinValueFrom
        {
            // An empty end of the range is read as 0. For example, an empty From with To 5 yields
            // 0 and 5.
            get { return coinValuesDoubleRangeControl.From ?? 0; }
            set { coinValuesDoubleRangeControl.From = value; }
        }

        private decimal CoinValueTo
        {
            get { return coinValuesDoubleRangeControl.To ?? 0; }
            set { coinValuesDoubleRangeControl.To = value; }
        }

        private bool AllowRebuy
        {
            get { return allowRebuyCheck.Checked; }
            set { allowRebuyCheck.Checked = value; }
        }

        private bool EnableNow
        {
            get { return enableCheckEdit.Checked; }
            set { enableCheckEdit.Checked = value; }
        }

        private double ActionTimeout
        {
            // The value is unboxed as decimal and then converted. The setter stores a decimal, so
            // a value it wrote reads back; for example, 1.5 is stored as 1.5m and returned as 1.5.
            get { return (double)(decimal)actionDelayTE.EditValue; }
            set { actionDelayTE.EditValue = (decimal)value; }
        }

        /// <summary>
        /// Fills the controls from the bean. It then applies input masks, loads the strategy types,
        /// and locks the fields that are fixed in edit mode.
        /// </summary>
        private void UpdateFields()
        {
            SelectedStrategyType = bean.StrategyTypeItems.SelectedItem;
            SelectedStrategyStatus = bean.StrategyStatusItems.SelectedItem;
            Face = bean.Face;
            StrategyName = bean.StrategyName;
            InitialBalance = bean.InitialBalance;
            BotsNumber = bean.BotsNumber;
            MashineName = bean.MashineName;
            BuyIn = bean.BuyIn;
            RoundNumber = bean.RoundNumber;
            CoinValueFrom = bean.CoinValueFrom;
            CoinValueTo = bean.CoinValueTo;
            AllowRebuy = bean.AllowRebuy;
            ActionTimeout = bean.ActionDelay;
            EnableNow = bean.EnableNow;

            var strategyNameMask = LocalValidityMasks.Chars256;
            var balanceMask = LocalValidityMasks.Currency;
            DevExpressControlHelper.SetTextEditMask(strategyNameTextEdit, strategyNameMask);
            DevExpressControlHelper.SetTextEditMask(balanceTextEdit, balanceMask);
            // The coin range uses the same currency format as the balance box.
            coinValuesDoubleRangeControl.SetFormatData(balanceMask);
            DevExpressControlHelper.SetTextEditMask(mashineNameTE, bean.MashineNameMask);
            DevExpressControlHelper.SetTextEditMask(roundNumberTE, bean.RoundNumberMask);
            DevExpressControlHelper.SetTextEditMask(buyInTE, bean.BuyInMask);
            DevExpressControlHelper.SetTextEditMask(actionDelayTE, LocalValidityMasks.Percent);

            // Saving is allowed only when at least one strategy type was loaded into the combo.
            ComboHelper.AddComboDictionaryItems(bean.StrategyTypeItems, strategyTypeComboBoxEdit);
            EnableSaving(strategyTypeComboBoxEdit.Properties.Items.Count != 0);

            // Face, type and balance are fixed once a strategy exists. The balance row is
            // relabelled to show the current balance rather than the starting one.
            if (bean.EditMode)
            {
                faceComboBoxEdit.Enabled = false;
                strategyTypeComboBoxEdit.Enabled = false;
                balanceTextEdit.Enabled = false;

                initialBalanceLayoutControlItem.Text = CURRENT_BALANCE;
                Text = EDIT_SIMULATION_STRATEGY;
            }
        }

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }

        /// <summary>
        /// Wallet items are added on Load, not in UpdateFields. Adding them raises the
        /// SelectedValueChanged handler once a value becomes selected.
        /// </summary>
        private void UniSimulatorStrategyForm_Load(object sender, EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems(bean.WalletTypeItems, walletComboBoxEdit);
        }

        /// <summary>
        /// Records the choice in the bean before invoking WalletChanged. The callback therefore
        /// sees the new wallet, and CurrencyCode is read afterwards so the label reflects it.
        /// </summary>
        private void walletComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboHelper.SelectComboDictionaryItem(bean.WalletTypeItems, walletComboBoxEdit);

            bean.WalletChanged?.Invoke();
            coinWalletLabelControl.Text = bean.CurrencyCode;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns without touching the bean if the required name is empty. Otherwise it syncs the
        /// strategy type selection into the bean and copies each field.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider.Validate())
            {
                return;
            }
            ComboHelper.SelectComboDictionaryItem(bean.StrategyTypeItems, strategyTypeComboBoxEdit);
            bean.Face = Face;
            bean.StrategyName = StrategyName;
            bean.InitialBalance = InitialBalance;
            bean.BotsNumber = BotsNumber;
            bean.StrategyTypeItems.SelectedKey = SelectedStrategyType.Key;
            bean.MashineName = MashineName;
            bean.BuyIn = BuyIn;
            bean.RoundNumber = RoundNumber;
            bean.CoinValueFrom = CoinValueFrom;
            bean.CoinValueTo = CoinValueTo;
            bean.AllowRebuy = AllowRebuy;
            bean.ActionDelay = ActionTimeout;
            bean.EnableNow = EnableNow;

            // The button is disabled before Save runs, so a second click cannot start another
            // save. OnSaveFinished re-enables it only on failure. With no Save delegate, the
            // values are copied and the form stays open.
            if (bean.Save != null)
            {
                saveButton.Enabled = false;
                bean.Save();
            }
        }

        /// <summary>
        /// Invoke runs the body on the form's thread and blocks the caller until it finishes, so
        /// Close and Enabled are never touched from a worker thread. True closes the dialog; false
        /// lets the user retry.
        /// </summary>
        private void OnSaveFinished(bool isSaveDone)
        {
            Invoke(new MethodInvoker(delegate
            {
                if (isSaveDone)
                {
                    Close();
                }
                else
                {
                    saveButton.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// Re-validates only the control that raised the event. InitializeComponent attaches this
        /// handler to the strategy name box alone.
        /// </summary>
        private void textEdit_Validated(object sender, EventArgs e)
        {
            dxValidationProvider.Validate((Control)sender);
        }

        /// <summary>
        /// Releases the component container that owns the validation provider, then the form
        /// itself.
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
        /// Creates and places every control. Common settings go above strategy-specific ones in the
        /// layout. Save is the AcceptButton, so Enter triggers saveButton_Click. Cancel carries
        /// DialogResult.Cancel and also calls Close. The Load and SelectedValueChanged handlers
        /// used above are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.faceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.coinValuesDoubleRangeControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls.NumericRangeControl();
            this.statusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.botsNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.coinWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.balanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.creditsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.enableCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.actionDelayTE = new DevExpress.XtraEditors.TextEdit();
            this.allowRebuyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.secLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.strategyNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.buyInTE = new DevExpress.XtraEditors.TextEdit();
            this.roundNumberTE = new DevExpress.XtraEditors.TextEdit();
            this.strategyTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mashineNameTE = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.commonLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.strategyNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initialBalanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.botsNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.enableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.faceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.specificLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.casinoSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.machineNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.coinValuesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.coinChipsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.roundNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionDelayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.secLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buyInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.creditsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.allowRebuyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.strategyTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botsNumberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelayTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowRebuyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumberTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mashineNameTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialBalanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botsNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.casinoSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValuesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinChipsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.creditsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowRebuyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyTypeLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(275, 424);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(356, 424);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.faceComboBoxEdit);
            this.layoutControl.Controls.Add(this.walletComboBoxEdit);
            this.layoutControl.Controls.Add(this.coinValuesDoubleRangeControl);
            this.layoutControl.Controls.Add(this.statusLabelControl);
            this.layoutControl.Controls.Add(this.botsNumberSpinEdit);
            this.layoutControl.Controls.Add(this.coinWalletLabelControl);
            this.layoutControl.Controls.Add(this.balanceTextEdit);
            this.layoutControl.Controls.Add(this.creditsLabelControl);
            this.layoutControl.Controls.Add(this.enableCheckEdit);
            this.layoutControl.Controls.Add(this.actionDelayTE);
            this.layoutControl.Controls.Add(this.allowRebuyCheck);
            this.layoutControl.Controls.Add(this.secLabelControl);
            this.layoutControl.Controls.Add(this.strategyNameTextEdit);
            this.layoutControl.Controls.Add(this.buyInTE);
            this.layoutControl.Controls.Add(this.roundNumberTE);
            this.layoutControl.Controls.Add(this.strategyTypeComboBoxEdit);
            this.layoutControl.Controls.Add(this.mashineNameTE);
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(444, 418);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // faceComboBoxEdit
            // 
            this.faceComboBoxEdit.Location = new System.Drawing.Point(155, 42);
            this.faceComboBoxEdit.Name = "faceComboBoxEdit";
            this.faceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.faceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.faceComboBoxEdit.Size = new System.Drawing.Size(265, 20);
            this.faceComboBoxEdit.StyleController = this.layoutControl;
            this.faceComboBoxEdit.TabIndex = 28;
            // 
            // walletComboBoxEdit
            // 
            this.walletComboBoxEdit.Location = new System.Drawing.Point(340, 90);
            this.walletComboBoxEdit.Name = "walletComboBoxEdit";
            this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.walletComboBoxEdit.Size = new System.Drawing.Size(80, 20);
            this.walletComboBoxEdit.StyleController = this.layoutControl;
            this.walletComboBoxEdit.TabIndex = 2;
            this.walletComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.walletComboBoxEdit_SelectedValueChanged);
            // 
            // coinValuesDoubleRangeControl
            // 
            this.coinValuesDoubleRangeControl.Location = new System.Drawing.Point(155, 275);
            this.coinValuesDoubleRangeControl.Name = "coinValuesDoubleRangeControl";
            this.coinValuesDoubleRangeControl.Size = new System.Drawing.Size(222, 24);
            this.coinValuesDoubleRangeControl.TabIndex = 20;
            // 
            // statusLabelControl
            // 
            this.statusLabelControl.Location = new System.Drawing.Point(155, 138);
            this.statusLabelControl.MinimumSize = new System.Drawing.Size(200, 20);
            this.statusLabelControl.Name = "statusLabelControl";
            this.statusLabelControl.Size = new System.Drawing.Size(265, 20);
            this.statusLabelControl.StyleController = this.layoutControl;
            this.statusLabelControl.TabIndex = 4;
            this.statusLabelControl.Text = "status";
            // 
            // botsNumberSpinEdit
            // 
            this.botsNumberSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.botsNumberSpinEdit.Location = new System.Drawing.Point(155, 114);
            this.botsNumberSpinEdit.Name = "botsNumberSpinEdit";
            this.botsNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.botsNumberSpinEdit.Properties.IsFloatValue = false;
            this.botsNumberSpinEdit.Properties.Mask.EditMask = "N00";
            this.botsNumberSpinEdit.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.botsNumberSpinEdit.Size = new System.Drawing.Size(265, 20);
            this.botsNumberSpinEdit.StyleController = this.layoutControl;
            this.botsNumberSpinEdit.TabIndex = 3;
            // 
            // coinWalletLabelControl
            // 
            this.coinWalletLabelControl.Location = new System.Drawing.Point(381, 275);
            this.coinWalletLabelControl.Name = "coinWalletLabelControl";
            this.coinWalletLabelControl.Size = new System.Drawing.Size(39, 24);
            this.coinWalletLabelControl.StyleController = this.layoutControl;
            this.coinWalletLabelControl.TabIndex = 21;
            this.coinWalletLabelControl.Text = "wallet";
            // 
            // balanceTextEdit
            // 
            this.balanceTextEdit.Location = new System.Drawing.Point(155, 90);
            this.balanceTextEdit.Name = "balanceTextEdit";
            this.balanceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.balanceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.balanceTextEdit.Size = new System.Drawing.Size(181, 20);
            this.balanceTextEdit.StyleController = this.layoutControl;
            this.balanceTextEdit.TabIndex = 1;
            // 
            // creditsLabelControl
            // 
            this.creditsLabelControl.Location = new System.Drawing.Point(381, 351);
            this.creditsLabelControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.creditsLabelControl.Name = "creditsLabelControl";
            this.creditsLabelControl.Size = new System.Drawing.Size(39, 20);
            this.creditsLabelControl.StyleController = this.layoutControl;
            this.creditsLabelControl.TabIndex = 26;
            this.creditsLabelControl.Text = "credits";
            // 
            // enableCheckEdit
            // 
            this.enableCheckEdit.Location = new System.Drawing.Point(155, 162);
            this.enableCheckEdit.Name = "enableCheckEdit";
            this.enableCheckEdit.Properties.Caption = "";
            this.enableCheckEdit.Size = new System.Drawing.Size(265, 19);
            this.enableCheckEdit.StyleController = this.layoutControl;
            this.enableCheckEdit.TabIndex = 5;
            // 
            // actionDelayTE
            // 
            this.actionDelayTE.Location = new System.Drawing.Point(155, 327);
            this.actionDelayTE.Name = "actionDelayTE";
            this.actionDelayTE.Size = new System.Drawing.Size(222, 20);
            this.actionDelayTE.StyleController = this.layoutControl;
            this.actionDelayTE.TabIndex = 23;
            // 
            // allowRebuyCheck
            // 
            this.allowRebuyCheck.Location = new System.Drawing.Point(155, 375);
            this.allowRebuyCheck.Name = "allowRebuyCheck";
            this.allowRebuyCheck.Properties.Caption = "";
            this.allowRebuyCheck.Size = new System.Drawing.Size(265, 19);
            this.allowRebuyCheck.StyleController = this.layoutControl;
            this.allowRebuyCheck.TabIndex = 27;
            // 
            // secLabelControl
            // 
            this.secLabelControl.Location = new System.Drawing.Point(381, 327);
            this.secLabelControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.secLabelControl.Name = "secLabelControl";
            this.secLabelControl.Size = new System.Drawing.Size(39, 20);
            this.secLabelControl.StyleController = this.layoutControl;
            this.secLabelControl.TabIndex = 24;
            this.secLabelControl.Text = "seconds";
            // 
            // strategyNameTextEdit
            // 
            this.strategyNameTextEdit.Location = new System.Drawing.Point(155, 66);
            this.strategyNameTextEdit.Name = "strategyNameTextEdit";
            this.strategyNameTextEdit.Size = new System.Drawing.Size(265, 20);
            this.strategyNameTextEdit.StyleController = this.layoutControl;
            this.strategyNameTextEdit.TabIndex = 0;
            this.strategyNameTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // buyInTE
            // 
            this.buyInTE.Location = new System.Drawing.Point(155, 351);
            this.buyInTE.Name = "buyInTE";
            this.buyInTE.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buyInTE.Properties.Mask.EditMask = "\\d+";
            this.buyInTE.Properties.Mask.ShowPlaceHolders = false;
            this.buyInTE.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.buyInTE.Size = new System.Drawing.Size(222, 20);
            this.buyInTE.StyleController = this.layoutControl;
            this.buyInTE.TabIndex = 25;
            // 
            // roundNumberTE
            // 
            this.roundNumberTE.EditValue = "";
            this.roundNumberTE.Location = new System.Drawing.Point(155, 303);
            this.roundNumberTE.Name = "roundNumberTE";
            this.roundNumberTE.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.roundNumberTE.Properties.Mask.ShowPlaceHolders = false;
            this.roundNumberTE.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.roundNumberTE.Size = new System.Drawing.Size(265, 20);
            this.roundNumberTE.StyleController = this.layoutControl;
            this.roundNumberTE.TabIndex = 22;
            // 
            // strategyTypeComboBoxEdit
            // 
            this.strategyTypeComboBoxEdit.Location = new System.Drawing.Point(155, 227);
            this.strategyTypeComboBoxEdit.Name = "strategyTypeComboBoxEdit";
            this.strategyTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.strategyTypeComboBoxEdit.Properties.Sorted = true;
            this.strategyTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.strategyTypeComboBoxEdit.Size = new System.Drawing.Size(265, 20);
            this.strategyTypeComboBoxEdit.StyleController = this.layoutControl;
            this.strategyTypeComboBoxEdit.TabIndex = 6;
            // 
            // mashineNameTE
            // 
            this.mashineNameTE.Location = new System.Drawing.Point(155, 251);
            this.mashineNameTE.Name = "mashineNameTE";
            this.mashineNameTE.Size = new System.Drawing.Size(265, 20);
            this.mashineNameTE.StyleController = this.layoutControl;
            this.mashineNameTE.TabIndex = 19;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.commonLayoutControlGroup,
            this.specificLayoutControlGroup});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(444, 418);
            this.layoutControlGroup.TextVisible = false;
            // 
            // commonLayoutControlGroup
            // 
            this.commonLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.commonLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.strategyNameLayoutControlItem,
            this.initialBalanceLayoutControlItem,
            this.botsNumberLayoutControlItem,
            this.enableLayoutControlItem,
            this.statusLayoutControlItem,
            this.walletLayoutControlItem,
            this.faceLayoutControlItem});
            this.commonLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.commonLayoutControlGroup.Name = "commonLayoutControlGroup";
            this.commonLayoutControlGroup.Size = new System.Drawing.Size(424, 185);
            this.commonLayoutControlGroup.Text = "Common Settings";
            // 
            // strategyNameLayoutControlItem
            // 
            this.strategyNameLayoutControlItem.Control = this.strategyNameTextEdit;
            this.strategyNameLayoutControlItem.CustomizationFormText = "foldCheckPreflopSpeedLayoutControlItem";
            this.strategyNameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.strategyNameLayoutControlItem.Name = "strategyNameLayoutControlItem";
            this.strategyNameLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.strategyNameLayoutControlItem.Text = "Strategy Name";
            this.strategyNameLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // initialBalanceLayoutControlItem
            // 
            this.initialBalanceLayoutControlItem.Control = this.balanceTextEdit;
            this.initialBalanceLayoutControlItem.CustomizationFormText = "Initial Balance";
            this.initialBalanceLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.initialBalanceLayoutControlItem.Name = "initialBalanceLayoutControlItem";
            this.initialBalanceLayoutControlItem.Size = new System.Drawing.Size(316, 24);
            this.initialBalanceLayoutControlItem.Text = "Initial Balance";
            this.initialBalanceLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // botsNumberLayoutControlItem
            // 
            this.botsNumberLayoutControlItem.Control = this.botsNumberSpinEdit;
            this.botsNumberLayoutControlItem.CustomizationFormText = "Number of Bots";
            this.botsNumberLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.botsNumberLayoutControlItem.Name = "botsNumberLayoutControlItem";
            this.botsNumberLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.botsNumberLayoutControlItem.Text = "Number of Bots";
            this.botsNumberLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // enableLayoutControlItem
            // 
            this.enableLayoutControlItem.Control = this.enableCheckEdit;
            this.enableLayoutControlItem.CustomizationFormText = "Enable Now";
            this.enableLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.enableLayoutControlItem.Name = "enableLayoutControlItem";
            this.enableLayoutControlItem.Size = new System.Drawing.Size(400, 23);
            this.enableLayoutControlItem.Text = "Enable Now";
            this.enableLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // statusLayoutControlItem
            // 
            this.statusLayoutControlItem.Control = this.statusLabelControl;
            this.statusLayoutControlItem.CustomizationFormText = "Strategy Status";
            this.statusLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.statusLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.statusLayoutControlItem.MinSize = new System.Drawing.Size(357, 24);
            this.statusLayoutControlItem.Name = "statusLayoutControlItem";
            this.statusLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.statusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.statusLayoutControlItem.Text = "Strategy Status";
            this.statusLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletComboBoxEdit;
            this.walletLayoutControlItem.CustomizationFormText = "walletLayoutControlItem";
            this.walletLayoutControlItem.Location = new System.Drawing.Point(316, 48);
            this.walletLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this.walletLayoutControlItem.MinSize = new System.Drawing.Size(84, 24);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Size = new System.Drawing.Size(84, 24);
            this.walletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.walletLayoutControlItem.TextVisible = false;
            // 
            // faceLayoutControlItem
            // 
            this.faceLayoutControlItem.Control = this.faceComboBoxEdit;
            this.faceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.faceLayoutControlItem.Name = "faceLayoutControlItem";
            this.faceLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.faceLayoutControlItem.Text = "Face";
            this.faceLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // specificLayoutControlGroup
            // 
            this.specificLayoutControlGroup.CustomizationFormText = "Strategy Specific Settings";
            this.specificLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.casinoSettingsLayoutControlGroup,
            this.strategyTypeLayoutControlItem});
            this.specificLayoutControlGroup.Location = new System.Drawing.Point(0, 185);
            this.specificLayoutControlGroup.Name = "specificLayoutControlGroup";
            this.specificLayoutControlGroup.Size = new System.Drawing.Size(424, 213);
            this.specificLayoutControlGroup.Text = "Strategy-specific Settings";
            // 
            // casinoSettingsLayoutControlGroup
            // 
            this.casinoSettingsLayoutControlGroup.CustomizationFormText = "casinoSettingsLayoutControlGroup";
            this.casinoSettingsLayoutControlGroup.GroupBordersVisible = false;
            this.casinoSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.machineNameLayoutControlItem,
            this.coinValuesLayoutControlItem,
            this.coinChipsLayoutControlItem,
            this.roundNumberLayoutControlItem,
            this.actionDelayLayoutControlItem,
            this.secLayoutControlItem,
            this.buyInLayoutControlItem,
            this.creditsLayoutControlItem,
            this.allowRebuyLayoutControlItem});
            this.casinoSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.casinoSettingsLayoutControlGroup.Name = "casinoSettingsLayoutControlGroup";
            this.casinoSettingsLayoutControlGroup.Size = new System.Drawing.Size(400, 147);
            // 
            // machineNameLayoutControlItem
            // 
            this.machineNameLayoutControlItem.Control = this.mashineNameTE;
            this.machineNameLayoutControlItem.CustomizationFormText = "layoutControlItem8";
            this.machineNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.machineNameLayoutControlItem.Name = "machineNameLayoutControlItem";
            this.machineNameLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.machineNameLayoutControlItem.Text = "Machine Name (mask)";
            this.machineNameLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // coinValuesLayoutControlItem
            // 
            this.coinValuesLayoutControlItem.Control = this.coinValuesDoubleRangeControl;
            this.coinValuesLayoutControlItem.CustomizationFormText = "Coin Values (from : to)";
            this.coinValuesLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.coinValuesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            this.coinValuesLayoutControlItem.MinSize = new System.Drawing.Size(257, 28);
            this.coinValuesLayoutControlItem.Name = "coinValuesLayoutControlItem";
            this.coinValuesLayoutControlItem.Size = new System.Drawing.Size(357, 28);
            this.coinValuesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.coinValuesLayoutControlItem.Text = "Coin Values (from : to)";
            this.coinValuesLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // coinChipsLayoutControlItem
            // 
            this.coinChipsLayoutControlItem.Control = this.coinWalletLabelControl;
            this.coinChipsLayoutControlItem.CustomizationFormText = "coinChipsLayoutControlItem";
            this.coinChipsLayoutControlItem.Location = new System.Drawing.Point(357, 24);
            this.coinChipsLayoutControlItem.MaxSize = new System.Drawing.Size(43, 28);
            this.coinChipsLayoutControlItem.MinSize = new System.Drawing.Size(43, 28);
            this.coinChipsLayoutControlItem.Name = "coinChipsLayoutControlItem";
            this.coinChipsLayoutControlItem.Size = new System.Drawing.Size(43, 28);
            this.coinChipsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.coinChipsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.coinChipsLayoutControlItem.TextVisible = false;
            // 
            // roundNumberLayoutControlItem
            // 
            this.roundNumberLayoutControlItem.Control = this.roundNumberTE;
            this.roundNumberLayoutControlItem.CustomizationFormText = "layoutControlItem10";
            this.roundNumberLayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this.roundNumberLayoutControlItem.Name = "roundNumberLayoutControlItem";
            this.roundNumberLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.roundNumberLayoutControlItem.Text = "Round to play by each Bot";
            this.roundNumberLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // actionDelayLayoutControlItem
            // 
            this.actionDelayLayoutControlItem.Control = this.actionDelayTE;
            this.actionDelayLayoutControlItem.CustomizationFormText = "layoutControlItem14";
            this.actionDelayLayoutControlItem.Location = new System.Drawing.Point(0, 76);
            this.actionDelayLayoutControlItem.MaxSize = new System.Drawing.Size(357, 24);
            this.actionDelayLayoutControlItem.MinSize = new System.Drawing.Size(357, 24);
            this.actionDelayLayoutControlItem.Name = "ActionDelayLayoutControlItem1";
            this.actionDelayLayoutControlItem.Size = new System.Drawing.Size(357, 24);
            this.actionDelayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.actionDelayLayoutControlItem.Text = "Bots Action Delay";
            this.actionDelayLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // secLayoutControlItem
            // 
            this.secLayoutControlItem.Control = this.secLabelControl;
            this.secLayoutControlItem.CustomizationFormText = "secLayoutControlItem";
            this.secLayoutControlItem.Location = new System.Drawing.Point(357, 76);
            this.secLayoutControlItem.Name = "secLayoutControlItem";
            this.secLayoutControlItem.Size = new System.Drawing.Size(43, 24);
            this.secLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.secLayoutControlItem.TextVisible = false;
            // 
            // buyInLayoutControlItem
            // 
            this.buyInLayoutControlItem.Control = this.buyInTE;
            this.buyInLayoutControlItem.CustomizationFormText = "layoutControlItem11";
            this.buyInLayoutControlItem.Location = new System.Drawing.Point(0, 100);
            this.buyInLayoutControlItem.Name = "buyInLayoutControlItem1";
            this.buyInLayoutControlItem.Size = new System.Drawing.Size(357, 24);
            this.buyInLayoutControlItem.Text = "Bot Buy-In";
            this.buyInLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // creditsLayoutControlItem
            // 
            this.creditsLayoutControlItem.Control = this.creditsLabelControl;
            this.creditsLayoutControlItem.CustomizationFormText = "creditsLayoutControlItem";
            this.creditsLayoutControlItem.Location = new System.Drawing.Point(357, 100);
            this.creditsLayoutControlItem.MaxSize = new System.Drawing.Size(43, 24);
            this.creditsLayoutControlItem.MinSize = new System.Drawing.Size(43, 24);
            this.creditsLayoutControlItem.Name = "creditsLayoutControlItem";
            this.creditsLayoutControlItem.Size = new System.Drawing.Size(43, 24);
            this.creditsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.creditsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.creditsLayoutControlItem.TextVisible = false;
            // 
            // allowRebuyLayoutControlItem
            // 
            this.allowRebuyLayoutControlItem.Control = this.allowRebuyCheck;
            this.allowRebuyLayoutControlItem.CustomizationFormText = "Allow Rebuy";
            this.allowRebuyLayoutControlItem.Location = new System.Drawing.Point(0, 124);
            this.allowRebuyLayoutControlItem.Name = "allowRebuyLayoutControlItem";
            this.allowRebuyLayoutControlItem.Size = new System.Drawing.Size(400, 23);
            this.allowRebuyLayoutControlItem.Text = "Allow Rebuys";
            this.allowRebuyLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // strategyTypeLayoutControlItem
            // 
            this.strategyTypeLayoutControlItem.Control = this.strategyTypeComboBoxEdit;
            this.strategyTypeLayoutControlItem.CustomizationFormText = "callRaisePreflopSpeedLayoutControlItem";
            this.strategyTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.strategyTypeLayoutControlItem.Name = "strategyTypeLayoutControlItem";
            this.strategyTypeLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.strategyTypeLayoutControlItem.Text = "Strategy Type";
            this.strategyTypeLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // UniSimulatorStrategyForm
            // 
            this.AcceptButton = this.saveButton;
            this.Appearance.ForeColor = System.Drawing.Color.Red;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 472);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "UniSimulatorStrategyForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Create Simulation Strategy";
            this.Load += new System.EventHandler(this.UniSimulatorStrategyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.faceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botsNumberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelayTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowRebuyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumberTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mashineNameTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialBalanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botsNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.casinoSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValuesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinChipsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.creditsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowRebuyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strategyTypeLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
