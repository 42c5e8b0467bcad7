/*
 * A dialog that collects a transfer's type, wallet, amount and comment, and shows the agent's and
 * the referred user's balances, all held in a TransferBean. The protected constructor hooks three
 * bean callbacks: loaded, balance loaded and saved. Each callback runs on the UI thread through
 * Invoke and turns the Ok button on or off. Changing the transfer type or the wallet turns Ok off
 * and passes the choice to the bean's optional delegates, so Ok stays off until a callback reports
 * success. Ok validates the amount, copies amount and comment into the bean, then runs the bean's
 * optional Validate and Save, and the saved callback either closes the form or turns Ok back on.
 * Subclasses supply balance captions through two virtual methods and can hide the balance
 * breakdown.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common
{
    internal class TransferForm : BaseForm
    {
        /// <summary>
        /// Caption for the agent balance row when the bean has no currency code; the designer also
        /// uses it as the starting text.
        /// </summary>
        private const string AGENTS_BALANCE = "Agent's Balance:";
        /// <summary>
        /// Used when a currency code exists, e.g. code "EUR" gives "Agent's EUR Balance:".
        /// </summary>
        private const string AGENTS_CURRENCY_CODE_BALANCE = "Agent's {0} Balance:";
        /// <summary>
        /// Only the protected constructor assigns this; Load returns before any bean access in
        /// design mode.
        /// </summary>
        private readonly TransferBean bean;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.TextEdit amountEdit;
        private DevExpress.XtraEditors.LabelControl referredUserBalanceLabel;
        private DevExpress.XtraEditors.LabelControl referredUserLabel;
        private DevExpress.XtraEditors.LabelControl referrerBalanceLabel;
        private DevExpress.XtraEditors.LabelControl referrerLabel;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.ComboBoxEdit transferTypeComboBox;
        private DevExpress.XtraLayout.LayoutControlItem transferTypeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem referrerLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem referrerBalanceLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl detailedCashLabel;
        private DevExpress.XtraLayout.LayoutControlItem referredUserLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem referredUserBalanceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem detailedCashLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl detailedBonusLabel;
        private DevExpress.XtraLayout.LayoutControlItem detailedBonusLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem amountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup balanceLayoutControlGroup;
        private DevExpress.XtraEditors.LabelControl availableCashLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem availableCashLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.ComboBoxEdit walletComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem walletLayoutControlItem;
        private System.Windows.Forms.Label walletLabel;
        private DevExpress.XtraLayout.LayoutControlItem amountWalletLayoutControlItem;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem commentLayoutControlItem;

        /// <summary>
        /// Clears the designer's placeholder label texts so nothing shows until balances load, and
        /// caps the comment at the length of LocalValidityMasks.Chars256.
        /// </summary>
        private TransferForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);

            referrerBalanceLabel.Text = String.Empty;
            referredUserBalanceLabel.Text = String.Empty;
            detailedCashLabel.Text = String.Empty;
            detailedBonusLabel.Text = String.Empty;
            availableCashLabelControl.Text = String.Empty;
            walletLabel.Text = String.Empty;

            commentMemoEdit.Properties.MaxLength = LocalValidityMasks.Chars256.Length;
        }

        /// <summary>
        /// Plain assignment replaces any callbacks already on the bean, so the bean reports to this
        /// form alone.
        /// </summary>
        protected TransferForm(TransferBean bean) : this()
        {
            this.bean = bean;
            
            bean.OnLoaded = UpdateGUIAfterLoading;
            bean.OnBalanceLoaded = UpdateGUIAfterBalanceLoading;
            this.bean.OnSave = UpdateGUIAfterSaving;        
        }

        /// <summary>
        /// The unboxing cast needs EditValue to hold a decimal; Ok reads it only after the null
        /// validation rule has passed.
        /// </summary>
        private decimal Amount
        {
            get { return (decimal) amountEdit.EditValue; }
            set { amountEdit.EditValue = value; }
        }

        /// <summary>
        /// Items come from bean.WalletTypes, refilled in UpdateGUIAfterLoading.
        /// </summary>
        private BLWalletType SelectedWalletType
        {
            get { return (BLWalletType) walletComboBoxEdit.SelectedItem; }
            set { walletComboBoxEdit.SelectedItem = value; }
        }

        protected void SetReferredUserText(string text)
        {
            referredUserLayoutControlItem.Text = text;          
        }

        /// <summary>
        /// UpdateGUIAfterBalanceLoading overwrites this caption with GetReferredUserBalanceText on
        /// every successful balance load.
        /// </summary>
        protected void SetReferredUserBalanceText(string text)
        {
            referredUserBalanceLayoutControlItem.Text = text;
        }

        /// <summary>
        /// Shrinks the form by the group's height, 72 as laid out. Load takes MinimumSize from the
        /// size at that moment, so calling this before Load makes the smaller height the minimum.
        /// </summary>
        protected void HideIncludesInfo()
        {
            layoutControl.HideItem(balanceLayoutControlGroup);
            Height = Height - balanceLayoutControlGroup.Height;
        }

        /// <summary>
        /// Ok is the only control switched; the bean callbacks and the change handlers all go
        /// through here.
        /// </summary>
        private void EnableSaving(bool enable)
        {
            okButton.Enabled = enable;
        }

        /// <summary>
        /// Default leaves the row caption empty. bean.CurrencyCode is passed as is and may be null
        /// or empty.
        /// </summary>
        protected virtual string GetReferredUserBalanceText(string currencyCode)
        {
            return string.Empty;
        }

        /// <summary>
        /// Same contract as GetReferredUserBalanceText, for the available cash row.
        /// </summary>
        protected virtual string GetAvailableCashText(string currencyCode)
        {
            return string.Empty;
        }

        /// <summary>
        /// The bean may call this from another thread, so Invoke runs the body on the UI thread and
        /// waits for it. Setting SelectedWalletType can raise SelectedValueChanged, which turns Ok
        /// off; EnableSaving(true) comes after it and wins.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    walletComboBoxEdit.Properties.Items.Clear();
                    walletComboBoxEdit.Properties.Items.AddRange(bean.WalletTypes);
                    SelectedWalletType = bean.SelectedWalletType;
                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// Every balance figure is formatted with the bean's provider. Cash and bonus show as
        /// "total (in play)", e.g. UserCash 100 and InPlayCash 20 give "100 (20)".
        /// </summary>
        private void UpdateGUIAfterBalanceLoading( bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if( isLoaded)
                {
                    IFormatProvider formatProvider = bean.FormatProvider;
                    referrerBalanceLabel.Text = bean.ReferrerBalance.ToString(formatProvider);
                    referredUserBalanceLabel.Text = bean.UserBalance.ToString(formatProvider);
                    availableCashLabelControl.Text = bean.UserAvailableCash.ToString(formatProvider);
                    detailedCashLabel.Text = string.Format(formatProvider, "{0} ({1})", bean.UserCash, bean.InPlayCash);
                    detailedBonusLabel.Text = string.Format(formatProvider, "{0} ({1})", bean.UserBonus, bean.InPlayBonus);

                    var currencyCode = bean.CurrencyCode;
                    // A null or empty code keeps the plain caption; any other code is put into the
                    // currency format.
                    referrerBalanceLayoutControlItem.Text = string.IsNullOrEmpty(currencyCode) ? AGENTS_BALANCE : string.Format(AGENTS_CURRENCY_CODE_BALANCE, currencyCode);
                    referredUserBalanceLayoutControlItem.Text = GetReferredUserBalanceText(currencyCode);
                    availableCashLayoutControlItem.Text = GetAvailableCashText(currencyCode);

                    // The label beside the amount box shows the currency code, or nothing when
                    // there is none.
                    walletLabel.Text = currencyCode;
                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// On a failed save Ok is turned back on so the user can retry without reopening the form.
        /// </summary>
        private void UpdateGUIAfterSaving(bool saveDone)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (saveDone)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        /// <summary>
        /// Fills the fields from the bean, puts the currency mask on the amount and adds a null
        /// rule to it, then takes the minimum size from the size at that point.
        /// </summary>
        private void TransferForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            referrerLabel.Text = bean.Referrer;
            referredUserLabel.Text = bean.User;
            Amount = bean.TransferAmount;

            DevExpressControlHelper.SetTextEditMask(amountEdit, LocalValidityMasks.Currency);
                       
            ComboHelper.AddComboDictionaryItems(bean.TransferTypesItems, transferTypeComboBox);

            Text = Resources.TRANSFER;

            dxValidationProvider.SetValidationRule(amountEdit, new NullValidationRule());

            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        /// <summary>
        /// Revalidates when focus leaves the box, so the error icon appears or clears right away.
        /// </summary>
        private void amountEdit_Validated(object sender, EventArgs e)
        {
            dxValidationProvider.Validate(amountEdit);
        }

        /// <summary>
        /// Ok goes off first and stays off until a bean callback reports success after
        /// TransferTypeChanged.
        /// </summary>
        private void transferTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableSaving(false);
            ComboHelper.SelectComboDictionaryItem(bean.TransferTypesItems, transferTypeComboBox);
            if (bean.TransferTypeChanged != null)
                bean.TransferTypeChanged();
        }

        /// <summary>
        /// The new wallet is stored in the bean before WalletChanged runs, so the handler sees the
        /// current choice.
        /// </summary>
        private void walletComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {            
            EnableSaving(false);
            bean.SelectedWalletType = SelectedWalletType;
            if (bean.WalletChanged != null)
                bean.WalletChanged();            
        }

        /// <summary>
        /// The amount rule runs before the cast in Amount. Ok is turned off before Save so a second
        /// click cannot submit twice; the save callback closes the form or turns Ok back on.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider.Validate())
                return;

            bean.TransferAmount = Amount;
            bean.Comment = commentMemoEdit.Text;

            if (bean.Validate != null && !bean.Validate())
                return;

            EnableSaving(false);
            if (bean.Save != null)
                bean.Save();        
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposing components also disposes the validation provider, which was created in that
        /// container.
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
        /// The balance group holds the cash, bonus and available rows at y 145 to 217;
        /// HideIncludesInfo hides exactly this block.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.amountEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.walletLabel = new System.Windows.Forms.Label();
            this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.availableCashLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.detailedBonusLabel = new DevExpress.XtraEditors.LabelControl();
            this.detailedCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.transferTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.referrerLabel = new DevExpress.XtraEditors.LabelControl();
            this.referrerBalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.referredUserLabel = new DevExpress.XtraEditors.LabelControl();
            this.referredUserBalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.referrerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.referrerBalanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.referredUserLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.referredUserBalanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.amountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.balanceLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.detailedBonusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.detailedCashLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.availableCashLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.amountWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.transferTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referrerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referrerBalanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referredUserLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referredUserBalanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedBonusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedCashLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableCashLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(191, 322);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Ok";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(272, 322);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // amountEdit
            // 
            this.amountEdit.Location = new System.Drawing.Point(159, 219);
            this.amountEdit.Name = "amountEdit";
            this.amountEdit.Size = new System.Drawing.Size(142, 20);
            this.amountEdit.StyleController = this.layoutControl;
            this.amountEdit.TabIndex = 9;
            this.amountEdit.Validated += new System.EventHandler(this.amountEdit_Validated);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.commentMemoEdit);
            this.layoutControl.Controls.Add(this.walletLabel);
            this.layoutControl.Controls.Add(this.walletComboBoxEdit);
            this.layoutControl.Controls.Add(this.availableCashLabelControl);
            this.layoutControl.Controls.Add(this.amountEdit);
            this.layoutControl.Controls.Add(this.detailedBonusLabel);
            this.layoutControl.Controls.Add(this.detailedCashLabel);
            this.layoutControl.Controls.Add(this.transferTypeComboBox);
            this.layoutControl.Controls.Add(this.referrerLabel);
            this.layoutControl.Controls.Add(this.referrerBalanceLabel);
            this.layoutControl.Controls.Add(this.referredUserLabel);
            this.layoutControl.Controls.Add(this.referredUserBalanceLabel);
            this.layoutControl.Location = new System.Drawing.Point(7, 8);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(342, 303);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(159, 243);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Size = new System.Drawing.Size(181, 58);
            this.commentMemoEdit.StyleController = this.layoutControl;
            this.commentMemoEdit.TabIndex = 11;
            // 
            // walletLabel
            // 
            this.walletLabel.Location = new System.Drawing.Point(305, 219);
            this.walletLabel.Name = "walletLabel";
            this.walletLabel.Size = new System.Drawing.Size(35, 20);
            this.walletLabel.TabIndex = 10;
            this.walletLabel.Text = "wallet";
            // 
            // walletComboBoxEdit
            // 
            this.walletComboBoxEdit.Location = new System.Drawing.Point(159, 50);
            this.walletComboBoxEdit.Name = "walletComboBoxEdit";
            this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.walletComboBoxEdit.Size = new System.Drawing.Size(181, 20);
            this.walletComboBoxEdit.StyleController = this.layoutControl;
            this.walletComboBoxEdit.TabIndex = 2;
            this.walletComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.walletComboBoxEdit_SelectedValueChanged);
            // 
            // availableCashLabelControl
            // 
            this.availableCashLabelControl.Location = new System.Drawing.Point(159, 195);
            this.availableCashLabelControl.Name = "availableCashLabelControl";
            this.availableCashLabelControl.Size = new System.Drawing.Size(115, 20);
            this.availableCashLabelControl.StyleController = this.layoutControl;
            this.availableCashLabelControl.TabIndex = 8;
            this.availableCashLabelControl.Text = "cashBalance";
            // 
            // detailedBonusLabel
            // 
            this.detailedBonusLabel.Location = new System.Drawing.Point(159, 171);
            this.detailedBonusLabel.Name = "detailedBonusLabel";
            this.detailedBonusLabel.Size = new System.Drawing.Size(139, 20);
            this.detailedBonusLabel.StyleController = this.layoutControl;
            this.detailedBonusLabel.TabIndex = 7;
            this.detailedBonusLabel.Text = "bonus";
            // 
            // detailedCashLabel
            // 
            this.detailedCashLabel.Location = new System.Drawing.Point(159, 147);
            this.detailedCashLabel.Name = "detailedCashLabel";
            this.detailedCashLabel.Size = new System.Drawing.Size(139, 20);
            this.detailedCashLabel.StyleController = this.layoutControl;
            this.detailedCashLabel.TabIndex = 6;
            this.detailedCashLabel.Text = "cash";
            // 
            // transferTypeComboBox
            // 
            this.transferTypeComboBox.Location = new System.Drawing.Point(159, 26);
            this.transferTypeComboBox.Name = "transferTypeComboBox";
            this.transferTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.transferTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.transferTypeComboBox.Size = new System.Drawing.Size(181, 20);
            this.transferTypeComboBox.StyleController = this.layoutControl;
            this.transferTypeComboBox.TabIndex = 1;
            this.transferTypeComboBox.SelectedValueChanged += new System.EventHandler(this.transferTypeComboBox_SelectedValueChanged);
            // 
            // referrerLabel
            // 
            this.referrerLabel.Location = new System.Drawing.Point(159, 2);
            this.referrerLabel.Name = "referrerLabel";
            this.referrerLabel.Size = new System.Drawing.Size(139, 20);
            this.referrerLabel.StyleController = this.layoutControl;
            this.referrerLabel.TabIndex = 0;
            this.referrerLabel.Text = "referrer";
            // 
            // referrerBalanceLabel
            // 
            this.referrerBalanceLabel.Location = new System.Drawing.Point(159, 74);
            this.referrerBalanceLabel.Name = "referrerBalanceLabel";
            this.referrerBalanceLabel.Size = new System.Drawing.Size(139, 20);
            this.referrerBalanceLabel.StyleController = this.layoutControl;
            this.referrerBalanceLabel.TabIndex = 3;
            this.referrerBalanceLabel.Text = "referrer'sBalance";
            // 
            // referredUserLabel
            // 
            this.referredUserLabel.Location = new System.Drawing.Point(159, 99);
            this.referredUserLabel.Name = "referredUserLabel";
            this.referredUserLabel.Size = new System.Drawing.Size(139, 20);
            this.referredUserLabel.StyleController = this.layoutControl;
            this.referredUserLabel.TabIndex = 4;
            this.referredUserLabel.Text = "referredUser";
            // 
            // referredUserBalanceLabel
            // 
            this.referredUserBalanceLabel.Location = new System.Drawing.Point(159, 123);
            this.referredUserBalanceLabel.Name = "referredUserBalanceLabel";
            this.referredUserBalanceLabel.Size = new System.Drawing.Size(139, 20);
            this.referredUserBalanceLabel.StyleController = this.layoutControl;
            this.referredUserBalanceLabel.TabIndex = 5;
            this.referredUserBalanceLabel.Text = "referredUserBalance";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.referrerLayoutControlItem,
            this.referrerBalanceLayoutControlItem,
            this.referredUserLayoutControlItem,
            this.referredUserBalanceLayoutControlItem,
            this.amountLayoutControlItem,
            this.balanceLayoutControlGroup,
            this.emptySpaceItem,
            this.amountWalletLayoutControlItem,
            this.transferTypeLayoutControlItem,
            this.walletLayoutControlItem,
            this.commentLayoutControlItem});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(342, 303);
            this.layoutControlGroup.TextVisible = false;
            // 
            // referrerLayoutControlItem
            // 
            this.referrerLayoutControlItem.Control = this.referrerLabel;
            this.referrerLayoutControlItem.CustomizationFormText = "Referrer:";
            this.referrerLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.referrerLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.referrerLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.referrerLayoutControlItem.Name = "referrerLayoutControlItem";
            this.referrerLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.referrerLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.referrerLayoutControlItem.Text = "Agent:";
            this.referrerLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // referrerBalanceLayoutControlItem
            // 
            this.referrerBalanceLayoutControlItem.Control = this.referrerBalanceLabel;
            this.referrerBalanceLayoutControlItem.CustomizationFormText = "Referrer's Balance:";
            this.referrerBalanceLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.referrerBalanceLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.referrerBalanceLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.referrerBalanceLayoutControlItem.Name = "referrerBalanceLayoutControlItem";
            this.referrerBalanceLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.referrerBalanceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.referrerBalanceLayoutControlItem.Text = AGENTS_BALANCE;
            this.referrerBalanceLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // referredUserLayoutControlItem
            // 
            this.referredUserLayoutControlItem.Control = this.referredUserLabel;
            this.referredUserLayoutControlItem.CustomizationFormText = "referredUser";
            this.referredUserLayoutControlItem.Location = new System.Drawing.Point(0, 97);
            this.referredUserLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.referredUserLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.referredUserLayoutControlItem.Name = "referredUserLayoutControlItem";
            this.referredUserLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.referredUserLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.referredUserLayoutControlItem.Text = "referredUser";
            this.referredUserLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // referredUserBalanceLayoutControlItem
            // 
            this.referredUserBalanceLayoutControlItem.Control = this.referredUserBalanceLabel;
            this.referredUserBalanceLayoutControlItem.CustomizationFormText = "referredUserBalance";
            this.referredUserBalanceLayoutControlItem.Location = new System.Drawing.Point(0, 121);
            this.referredUserBalanceLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.referredUserBalanceLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.referredUserBalanceLayoutControlItem.Name = "referredUserBalanceLayoutControlItem";
            this.referredUserBalanceLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.referredUserBalanceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.referredUserBalanceLayoutControlItem.Text = "referredUserBalance";
            this.referredUserBalanceLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // amountLayoutControlItem
            // 
            this.amountLayoutControlItem.Control = this.amountEdit;
            this.amountLayoutControlItem.CustomizationFormText = "Amount:";
            this.amountLayoutControlItem.Location = new System.Drawing.Point(0, 217);
            this.amountLayoutControlItem.Name = "amountLayoutControlItem";
            this.amountLayoutControlItem.Size = new System.Drawing.Size(303, 24);
            this.amountLayoutControlItem.Text = "Amount:";
            this.amountLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // balanceLayoutControlGroup
            // 
            this.balanceLayoutControlGroup.CustomizationFormText = "balanceLayoutControlGroup";
            this.balanceLayoutControlGroup.GroupBordersVisible = false;
            this.balanceLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.detailedBonusLayoutControlItem,
            this.detailedCashLayoutControlItem,
            this.availableCashLayoutControlItem});
            this.balanceLayoutControlGroup.Location = new System.Drawing.Point(0, 145);
            this.balanceLayoutControlGroup.Name = "balanceLayoutControlGroup";
            this.balanceLayoutControlGroup.Size = new System.Drawing.Size(342, 72);
            // 
            // detailedBonusLayoutControlItem
            // 
            this.detailedBonusLayoutControlItem.Control = this.detailedBonusLabel;
            this.detailedBonusLayoutControlItem.CustomizationFormText = "Including Bonus:";
            this.detailedBonusLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.detailedBonusLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.detailedBonusLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.detailedBonusLayoutControlItem.Name = "detailedBonusLayoutControlItem";
            this.detailedBonusLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.detailedBonusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.detailedBonusLayoutControlItem.Text = "     including BM (In play):";
            this.detailedBonusLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // detailedCashLayoutControlItem
            // 
            this.detailedCashLayoutControlItem.Control = this.detailedCashLabel;
            this.detailedCashLayoutControlItem.CustomizationFormText = "Including Cash:";
            this.detailedCashLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.detailedCashLayoutControlItem.MaxSize = new System.Drawing.Size(300, 24);
            this.detailedCashLayoutControlItem.MinSize = new System.Drawing.Size(300, 24);
            this.detailedCashLayoutControlItem.Name = "detailedCashLayoutControlItem";
            this.detailedCashLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.detailedCashLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.detailedCashLayoutControlItem.Text = "     including Cash (In play):";
            this.detailedCashLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // availableCashLayoutControlItem
            // 
            this.availableCashLayoutControlItem.Control = this.availableCashLabelControl;
            this.availableCashLayoutControlItem.CustomizationFormText = "Available Player's Cash Balance:";
            this.availableCashLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.availableCashLayoutControlItem.MaxSize = new System.Drawing.Size(276, 24);
            this.availableCashLayoutControlItem.MinSize = new System.Drawing.Size(276, 24);
            this.availableCashLayoutControlItem.Name = "availableCashLayoutControlItem";
            this.availableCashLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.availableCashLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.availableCashLayoutControlItem.Text = "Available Player's Cash Balance:";
            this.availableCashLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.CustomizationFormText = "emptySpaceItem";
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem.MinSize = new System.Drawing.Size(104, 1);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(342, 1);
            this.emptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // amountWalletLayoutControlItem
            // 
            this.amountWalletLayoutControlItem.Control = this.walletLabel;
            this.amountWalletLayoutControlItem.CustomizationFormText = "amountWalletLayoutControlItem";
            this.amountWalletLayoutControlItem.Location = new System.Drawing.Point(303, 217);
            this.amountWalletLayoutControlItem.MaxSize = new System.Drawing.Size(39, 24);
            this.amountWalletLayoutControlItem.MinSize = new System.Drawing.Size(39, 24);
            this.amountWalletLayoutControlItem.Name = "amountWalletLayoutControlItem";
            this.amountWalletLayoutControlItem.Size = new System.Drawing.Size(39, 24);
            this.amountWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.amountWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.amountWalletLayoutControlItem.TextVisible = false;
            // 
            // transferTypeLayoutControlItem
            // 
            this.transferTypeLayoutControlItem.Control = this.transferTypeComboBox;
            this.transferTypeLayoutControlItem.CustomizationFormText = "Transfer Type:";
            this.transferTypeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.transferTypeLayoutControlItem.Name = "transferTypeLayoutControlItem";
            this.transferTypeLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.transferTypeLayoutControlItem.Text = "Transfer Type:";
            this.transferTypeLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletComboBoxEdit;
            this.walletLayoutControlItem.CustomizationFormText = "Wallet";
            this.walletLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Size = new System.Drawing.Size(342, 24);
            this.walletLayoutControlItem.Text = "Wallet:";
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.Control = this.commentMemoEdit;
            this.commentLayoutControlItem.CustomizationFormText = "Comment:";
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 241);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Size = new System.Drawing.Size(342, 62);
            this.commentLayoutControlItem.Text = "Comment:";
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(154, 13);
            // 
            // TransferForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 357);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TransferForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "TransferForm";
            this.Load += new System.EventHandler(this.TransferForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referrerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referrerBalanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referredUserLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referredUserBalanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedBonusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedCashLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableCashLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
