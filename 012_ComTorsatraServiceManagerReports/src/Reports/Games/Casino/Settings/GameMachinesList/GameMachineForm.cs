/*
 * A dialog for creating or editing one game machine, driven by a GameMachineBean that supplies the
 * face list, availability types, games, name mask and feature flags. The constructor fills the
 * lists. Load then hides the optional panels, sets enabled states for Create or Edit, and loads
 * the games. The public properties read and write the control values. Save runs validation,
 * disables the button and calls bean.Save. The bean reports back through OnSave, which either
 * closes the form or turns the button back on. Changing the game writes the choice back to the
 * bean, calls GameChanged, and then uses bean.WeightFree to choose which payout editor is shown.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

    internal partial class GameMachineForm : BaseForm
    {
        /// <summary>
        /// Both payout editors are built here rather than in the designer and are docked at the top
        /// of payoutPercentPanelControl. gameComboBox_SelectedIndexChanged shows one of them
        /// depending on bean.WeightFree.
        /// </summary>
        private readonly TextEdit payoutPercentEdit;
        private readonly ComboBoxEdit payoutPercentComboBoxEdit;
        private readonly GameMachineBean bean;
        /// <summary>
        /// These are indices into payouttSelectRG's items and must match the designer order:
        /// "Weight Table" is 0 and "Game Payout %" is 1.
        /// </summary>
        private const int WEIGHT_TABLE = 0;
        private const int GAME_PAYOUT_PERCENTS = 1;
        /// <summary>
        /// UpdateControlsStatus ANDs this into the Enabled state of every payment control. It stays
        /// true unless Load in Edit mode sets it from bean.MachineDisabled.
        /// </summary>
        private bool isEditPaymentSettings = true;

        /// <summary>
        /// This must run InitializeComponent first, because payoutPercentPanelControl,
        /// coinComboBoxEdit and dxValidationProvider are all created there.
        /// </summary>
        private GameMachineForm()
        {
            this.InitializeComponent();

            this.payoutPercentEdit = new TextEdit();
            this.payoutPercentPanelControl.Controls.Add(this.payoutPercentEdit);
            this.payoutPercentEdit.Dock = DockStyle.Top;

            this.payoutPercentComboBoxEdit = new ComboBoxEdit();
            this.payoutPercentComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.payoutPercentPanelControl.Controls.Add(this.payoutPercentComboBoxEdit);
            this.payoutPercentComboBoxEdit.Dock = DockStyle.Top;

            this.coinComboBoxEdit.Properties.Items.AddRange(GameMachineConsts.COINS);
            this.coinComboBoxEdit.SelectedIndex = 0;

            var percentMask = LocalValidityMasks.Percent;
            this.payoutPercentEdit.SetTextEditMask(percentMask);

            this.bankAmountEdit.SetTextEditMask(LocalValidityMasks.Currency);

            this.IncludeBarManager();

            /*
             * Min/Max percent check
             */
            var payoutPercentRule = new MinMaxValidationRule(0, 100);
            // The 0 to 100 rule is attached only to the free-text percent editor. The combo can
            // only hold values passed to AddPayoutPercents.
            this.dxValidationProvider.SetValidationRule(this.payoutPercentEdit, payoutPercentRule);
        }

        public GameMachineForm(GameMachineBean bean) : this()
        {
            this.bean = bean;

            // The machine name is checked against the bean's pattern when saveButton_Click calls
            // Validate.
            var textEditValidationRule = new RegExValidationRule(bean.RegExpMask);
            this.dxValidationProvider.SetValidationRule(this.machineNameEdit, textEditValidationRule);

            this.faceComboBoxEdit.Properties.Items.AddRange(bean.Faces);
            ComboHelper.AddComboDictionaryItems(bean.AvailabilityTypes, null, this.availabilityTypeComboBoxEdit);
            // Only Create preselects the first availability type. Edit leaves the choice to the
            // SelectedAvailabilityType setter.
            if (bean.OperationType == OperationType.Create)
            {
                this.availabilityTypeComboBoxEdit.SelectedIndex = 0;
            }
            // This is the callback the bean uses to report how the save ended.
            this.bean.OnSave = OnSave;
        }

        public string Face
        {
            get => (string) this.faceComboBoxEdit.SelectedItem;
            set => this.faceComboBoxEdit.SelectedItem = value;
        }

        public BLBaseGUID SelectedAvailabilityType
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(this.availabilityTypeComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, this.availabilityTypeComboBoxEdit);
        }

        public string MachineName
        {
            get => this.machineNameEdit.Text;
            set => this.machineNameEdit.Text = value;
        }

        /// <summary>
        /// This reads whichever editor bean.WeightFree makes visible. The combo returns 0 when
        /// nothing is selected. The setter boxes a double for the combo, so it only matches items
        /// that are doubles, such as 83d.
        /// </summary>
        public double PlayoutPercent
        {
            get
            {
                if (this.bean.WeightFree)
                {
                    return (double?) this.payoutPercentComboBoxEdit.SelectedItem ?? 0;
                }
                else
                {
                    // EditValue holds a boxed decimal, so it is unboxed as decimal before
                    // converting; a direct double cast of a boxed decimal throws
                    // InvalidCastException. For example, 83.5m becomes 83.5.
                    return (double) (decimal) this.payoutPercentEdit.EditValue;
                }
            }
            set
            {
                if (this.bean.WeightFree)
                {
                    this.payoutPercentComboBoxEdit.SelectedItem = value;
                }
                else
                {
                    this.payoutPercentEdit.EditValue = (decimal) value;
                }
            }
        }

        public decimal BankAmount
        {
            get => (decimal) this.bankAmountEdit.EditValue;
            set => this.bankAmountEdit.EditValue = value;
        }

        public bool UseJakpot
        {
            get => this.jackpotCheckEdit.Checked;
            set => this.jackpotCheckEdit.Checked = value;
        }
        public decimal CoinValue
        {
            get => (decimal) this.coinComboBoxEdit.SelectedItem;
            set => this.coinComboBoxEdit.SelectedItem = value;
        }

        public int MachineNameMaxLength
        {
            set => this.machineNameEdit.Properties.MaxLength = value;
        }

        /// <summary>
        /// A failed validation leaves the button enabled. A successful one disables it until OnSave
        /// runs. If bean.Save is null, nothing happens.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!this.dxValidationProvider.Validate())
            {
                return;
            }

            if (this.bean.Save != null)
            {
                this.EnableSaving(false);
                this.bean.Save();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public bool IsWeightTableSelect
        {
            get => this.payouttSelectRG.SelectedIndex == WEIGHT_TABLE;
            set => this.payouttSelectRG.SelectedIndex = value ? WEIGHT_TABLE : GAME_PAYOUT_PERCENTS;
        }

        /// <summary>
        /// The setter and the weight-table list methods go through Invoke, so their bodies run on
        /// the form's UI thread whatever thread calls them. The getter does not.
        /// </summary>
        public object WeightTable
        {
            get => this.weightTableCombo.SelectedItem;
            set => this.Invoke(new MethodInvoker(() => { this.weightTableCombo.SelectedItem = value; }));
        }

        public void ClearWeightTables()
        {
            this.Invoke(new MethodInvoker(() => { this.weightTableCombo.Properties.Items.Clear(); }));
        }
        public void AddWeightTable(object weightTable)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.weightTableCombo.Properties.Items.Add(weightTable);
                // Only the first table added becomes the selection. Adding A and then B leaves A
                // selected.
                if (this.weightTableCombo.Properties.Items.Count == 1)
                {
                    this.weightTableCombo.SelectedItem = weightTable;
                }
            }));
        }

        public void AddPayoutPercents(double[] payoutPercents)
        {
            ComboBoxItemCollection items = this.payoutPercentComboBoxEdit.Properties.Items;
            items.Clear();
            items.AddRange(payoutPercents);
            // After a refill, 83 is preselected as a double so that it can equal a double item in
            // the list.
            this.payoutPercentComboBoxEdit.SelectedItem = 83d;
        }

        /// <summary>
        /// Invoke runs the body on the UI thread. isLoaded true closes the form.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    this.Close();
                }
                else
                {
                    // A save that did not complete turns the Save button back on and keeps the
                    // form open. A Save click turns the button off until this callback runs.
                    this.EnableSaving(true);
                }
            }));
        }

        private void EnableSaving(bool enable)
        {
            this.saveButton.Enabled = enable;
        }

        /// <summary>
        /// For example, with "Weight Table" chosen and editing allowed, the weight combo is enabled
        /// and both percent editors are disabled. isEditPaymentSettings false disables all three.
        /// </summary>
        private void UpdateControlsStatus()
        {
            var enableWeightTable = this.IsWeightTableSelect;
            this.weightTableCombo.Enabled = enableWeightTable && this.isEditPaymentSettings;
            this.payoutPercentEdit.Enabled = this.payoutPercentComboBoxEdit.Enabled = !enableWeightTable && this.isEditPaymentSettings;
        }

        private void payouttSelectRG_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlsStatus();
        }

        /// <summary>
        /// Every control inside hideAvailabilityPanelControl except availabilityPanelControl is
        /// anchored to the bottom. Shrinking that panel therefore moves them up into the space the
        /// hidden row leaves. The form loses the same height, and groupControl, anchored on all
        /// sides, shrinks with it.
        /// </summary>
        private void GameMachineForm_Load(object sender, EventArgs e)
        {
            if (!this.bean.JackpotEnabled)
            {
                this.jackpotPanelControl.Visible = false;
                this.Height -= this.jackpotPanelControl.Height;
            }
            if(!this.bean.DanishSlotEnabled)
            {
                this.availabilityPanelControl.Visible = false;
                this.hideAvailabilityPanelControl.Height -= this.availabilityPanelControl.Height;
                this.Height -= this.availabilityPanelControl.Height;
            }
            switch (this.bean.OperationType)
            {
                case OperationType.Create:
                    this.saveButton.Text = "Create";
                    break;
                case OperationType.Edit:
                    this.faceComboBoxEdit.Enabled = false;
                    this.coinComboBoxEdit.Enabled = false;
                    this.gameComboBox.Enabled = false;
                    this.saveButton.Text = "Save";
                    // In Edit mode, name, payout and jackpot settings stay editable only when
                    // bean.MachineDisabled is true. Face, coin, game and availability are always
                    // locked.
                    var enableMachineSettings = this.bean.MachineDisabled;
                    this.machineNameEdit.Enabled = enableMachineSettings;
                    this.isEditPaymentSettings = enableMachineSettings;
                    this.payouttSelectRG.Enabled = enableMachineSettings;
                    // The weight combo stays off for weight-free games even when the machine is
                    // disabled.
                    this.weightTableCombo.Enabled = enableMachineSettings && !this.bean.WeightFree;
                    this.payoutPercentComboBoxEdit.Enabled = enableMachineSettings;
                    this.payoutPercentEdit.Enabled = enableMachineSettings;
                    this.jackpotCheckEdit.Enabled = enableMachineSettings;
                    this.availabilityTypeComboBoxEdit.Enabled = false;
                    break;
                default:
                    // Any other operation type throws, so the form cannot finish loading.
                    throw new Torsatra.ServiceManager.General.TorsatraException("Unsupported operation type: " + this.bean.OperationType);
            }

            // Games are loaded after the layout is set. If setting SelectedItem changes the edit
            // value, gameComboBox_SelectedIndexChanged runs and picks the payout editor.
            this.gameComboBox.AddItems(this.bean.Games.GameCategoriesDictionary);
            this.gameComboBox.SelectedItem = this.bean.Games.SelectedItem;

            // This runs last and recomputes the payout controls, replacing the plain enabled flags
            // set in the Edit branch.
            this.UpdateControlsStatus();
        }

        private void gameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is stored in the bean before GameChanged runs, and WeightFree is read
            // only after that callback.
            this.bean.Games.SelectedItem = (ComboDictionaryItem<string>) this.gameComboBox.SelectedItem;
            if (this.bean.GameChanged != null)
            {
                this.bean.GameChanged();
            }

            var weightFree = this.bean.WeightFree;
            this.payoutPercentEdit.Visible = !weightFree;
            this.payoutPercentComboBoxEdit.Visible = weightFree;
            if (weightFree)
            {
                // Setting this raises SelectedIndexChanged, which reruns UpdateControlsStatus to
                // enable the percent combo.
                this.IsWeightTableSelect = false;
            }
            // For weight-free games the "Weight Table" option is disabled so it cannot be chosen
            // again.
            this.payouttSelectRG.Properties.Items[WEIGHT_TABLE].Enabled = !weightFree;
        }
    }
}
