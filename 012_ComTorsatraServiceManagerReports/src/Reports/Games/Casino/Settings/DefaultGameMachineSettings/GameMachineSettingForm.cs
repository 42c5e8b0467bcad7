/*
 * A dialog for editing one game machine's name, coin value, payout percent, bank amount, jackpot
 * use and enabled state, which the caller reads and writes through properties. The constructor
 * that takes a bean chooses the payout editor: a read-only combo box, filled through
 * AddPayoutPercents, when WeightFree is set, or else a spin edit with a percent mask.
 * PayoutPercent reads and writes whichever editor was built. Save disables its button and calls
 * bean.Save; the owner then reports the outcome through UpdateGUIAfterSaving, which this form
 * registers on the bean. That callback closes the form on success or re-enables Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    internal class GameMachineSettingForm : BaseForm
    {
        #region Field and property declaration

        /// <summary>
        /// Only the bean constructor assigns this field; the private constructor leaves it null.
        /// </summary>
        private readonly GameMachineSettingBean bean;
        /// <summary>
        /// Exactly one of this field and the combo box below is created, depending on
        /// bean.WeightFree; the other stays null.
        /// </summary>
        private readonly SpinEdit payoutPercentSpinEdit;
        private readonly ComboBoxEdit payoutPercentComboBoxEdit;
        private System.ComponentModel.IContainer components;
        private GroupControl groupControl;
        private LabelControl bankAmountLabel;
        private CheckEdit enableEdit;
        private LabelControl gameTextLabel;
        private LabelControl machineNameLabel;
        private LabelControl enableLabel;
        private TextEdit machineNameEdit;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private LabelControl coinLabel;
        private LabelControl gameLabel;
        private LabelControl payoutPercentLabel;
        private ComboBoxEdit coinComboBoxEdit;
        private PanelControl payoutPercentPanelControl;
        private PanelControl jackpotPanelControl;
        private LabelControl labelControl1;
        private CheckEdit jackpotCheckEdit;
        private TextEdit bankAmountEdit;

        #endregion

        private GameMachineSettingForm()
        {
            InitializeComponent();
            // Selecting the first coin here means CoinValue has a selected item before the caller
            // sets one.
            coinComboBoxEdit.Properties.Items.AddRange(GameMachineConsts.COINS);
            coinComboBoxEdit.SelectedIndex = 0;

            DevExpressControlHelper.SetTextEditMask(bankAmountEdit, LocalValidityMasks.Currency);
        }

        public GameMachineSettingForm(GameMachineSettingBean bean) : this()
        {
            this.bean = bean;
            // Registering here replaces any callback already on the bean, so the owner must call
            // it for this form to leave the saving state.
            this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;

            if (bean.WeightFree)
            {
                payoutPercentComboBoxEdit = new ComboBoxEdit();
                payoutPercentComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                payoutPercentPanelControl.Controls.Add(payoutPercentComboBoxEdit);
                payoutPercentComboBoxEdit.Dock = DockStyle.Top;
            }
            else
            {
                payoutPercentSpinEdit = new SpinEdit();
                // Lifts the spin edit's upper limit, leaving the percent mask below to constrain
                // what can be typed.
                payoutPercentSpinEdit.Properties.MaxValue = decimal.MaxValue;
                payoutPercentPanelControl.Controls.Add(payoutPercentSpinEdit);
                payoutPercentSpinEdit.Dock = DockStyle.Top;
                DevExpressControlHelper.SetTextEditMask(payoutPercentSpinEdit, LocalValidityMasks.Percent);
            }

            DevExpressControlHelper.IncludeBarManager(this);
        }

        /// <summary>
        /// Call this only when bean.WeightFree is true; otherwise the combo field is null.
        /// </summary>
        public void AddPayoutPercents(double[] payoutPercents)
        {
            payoutPercentComboBoxEdit.Properties.Items.AddRange(payoutPercents);
        }

        public string MachineName
        {
            get { return machineNameEdit.Text; }
            set { machineNameEdit.Text = value; }
        }

        public int MachineNameMaxLength
        {
            set { machineNameEdit.Properties.MaxLength = value; }
        }

        public Money BankAmount
        {
            get
            {
                return Money.Parse(bankAmountEdit.EditValue);
            }
            set
            {
                bankAmountEdit.EditValue = value.Value;
            }
        }

        public bool UseJakpot
        {
            get
            {
                return jackpotCheckEdit.Checked;
            }
            set
            {
                jackpotCheckEdit.Checked = value;
            }
        }

        public double PayoutPercent
        {
            get
            {
                if (bean.WeightFree)
                {
                    // Returns 0 when nothing is selected. The unboxing cast needs the items to be
                    // doubles, which AddPayoutPercents supplies.
                    return payoutPercentComboBoxEdit.SelectedItem != null ? (double)payoutPercentComboBoxEdit.SelectedItem : 0;
                }
                else
                {
                    return (double)payoutPercentSpinEdit.Value;
                }
            }
            set
            {
                if (bean.WeightFree)
                {
                    payoutPercentComboBoxEdit.SelectedItem = value;
                }
                else
                {
                    // The decimal conversion throws OverflowException for NaN, infinity or
                    // magnitudes beyond decimal's range.
                    payoutPercentSpinEdit.Value = (decimal)value;
                }
            }
        }

        public bool Enable
        {
            get { return enableEdit.Checked; }
            set { enableEdit.Checked = value; }
        }

        public decimal CoinValue
        {
            // The unboxing cast throws if the selected coin item is not a boxed decimal.
            get { return (decimal)coinComboBoxEdit.SelectedItem; }
            set { coinComboBoxEdit.SelectedItem = value; }
        }

        public string GameName
        {
            set { gameLabel.Text = value; }
        }

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }

        #region Event handlers
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The Enabled check ignores clicks that arrive while a save is pending. Disabling
            // comes first, so a second press cannot call Save again before it returns.
            if (bean.Save != null && saveButton.Enabled)
            {
                EnableSaving(false);
                bean.Save();
            }
        }

        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            // Invoke marshals onto the form's UI thread, so the owner may call this callback from
            // any thread, and it waits until the update has run.
            Invoke(new MethodInvoker(delegate ()
            {
                if (isLoaded)
                {
                    this.Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void GameMachineSettingForm_Load(object sender, EventArgs e)
        {
            if (!bean.JackpotEnabled)
            {
                jackpotPanelControl.Visible = false;
                // The group box is anchored on all sides and the enable row and buttons are
                // anchored to the bottom. Shrinking the form by the panel's height, 26 at design
                // time, therefore pulls them up over the hidden row.
                Height = Height - jackpotPanelControl.Height;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The payout panel is left empty here; the bean constructor docks the chosen payout editor
        /// into it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl = new GroupControl();
            this.bankAmountEdit = new TextEdit();
            this.jackpotPanelControl = new PanelControl();
            this.labelControl1 = new LabelControl();
            this.jackpotCheckEdit = new CheckEdit();
            this.payoutPercentPanelControl = new PanelControl();
            this.coinComboBoxEdit = new ComboBoxEdit();
            this.payoutPercentLabel = new LabelControl();
            this.gameLabel = new LabelControl();
            this.coinLabel = new LabelControl();
            this.bankAmountLabel = new LabelControl();
            this.enableEdit = new CheckEdit();
            this.gameTextLabel = new LabelControl();
            this.machineNameLabel = new LabelControl();
            this.enableLabel = new LabelControl();
            this.machineNameEdit = new TextEdit();
            this.cancelButton = new SimpleButton();
            this.saveButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotPanelControl)).BeginInit();
            this.jackpotPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl.Controls.Add(this.bankAmountEdit);
            this.groupControl.Controls.Add(this.jackpotPanelControl);
            this.groupControl.Controls.Add(this.payoutPercentPanelControl);
            this.groupControl.Controls.Add(this.coinComboBoxEdit);
            this.groupControl.Controls.Add(this.payoutPercentLabel);
            this.groupControl.Controls.Add(this.gameLabel);
            this.groupControl.Controls.Add(this.coinLabel);
            this.groupControl.Controls.Add(this.bankAmountLabel);
            this.groupControl.Controls.Add(this.enableEdit);
            this.groupControl.Controls.Add(this.gameTextLabel);
            this.groupControl.Controls.Add(this.machineNameLabel);
            this.groupControl.Controls.Add(this.enableLabel);
            this.groupControl.Controls.Add(this.machineNameEdit);
            this.groupControl.Location = new Point(12, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.ShowCaption = false;
            this.groupControl.Size = new Size(357, 195);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "groupControl1";
            // 
            // bankAmountEdit
            // 
            this.bankAmountEdit.Location = new Point(169, 119);
            this.bankAmountEdit.Name = "bankAmountEdit";
            this.bankAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bankAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.bankAmountEdit.Size = new Size(173, 20);
            this.bankAmountEdit.TabIndex = 16;
            // 
            // jackpotPanelControl
            // 
            this.jackpotPanelControl.BorderStyle = BorderStyles.NoBorder;
            this.jackpotPanelControl.Controls.Add(this.labelControl1);
            this.jackpotPanelControl.Controls.Add(this.jackpotCheckEdit);
            this.jackpotPanelControl.Location = new Point(1, 145);
            this.jackpotPanelControl.Name = "jackpotPanelControl";
            this.jackpotPanelControl.Size = new Size(355, 26);
            this.jackpotPanelControl.TabIndex = 15;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(13, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(64, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "Jackpot Used";
            // 
            // jackpotCheckEdit
            // 
            this.jackpotCheckEdit.Location = new Point(166, -3);
            this.jackpotCheckEdit.Name = "jackpotCheckEdit";
            this.jackpotCheckEdit.Properties.Caption = "";
            this.jackpotCheckEdit.Size = new Size(19, 20);
            this.jackpotCheckEdit.TabIndex = 13;
            // 
            // payoutPercentPanelControl
            // 
            this.payoutPercentPanelControl.BorderStyle = BorderStyles.NoBorder;
            this.payoutPercentPanelControl.Location = new Point(169, 93);
            this.payoutPercentPanelControl.Name = "payoutPercentPanelControl";
            this.payoutPercentPanelControl.Size = new Size(173, 20);
            this.payoutPercentPanelControl.TabIndex = 9;
            // 
            // coinComboBoxEdit
            // 
            this.coinComboBoxEdit.Location = new Point(169, 66);
            this.coinComboBoxEdit.Name = "coinComboBoxEdit";
            this.coinComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.coinComboBoxEdit.Properties.DisplayFormat.FormatString = "g3";
            this.coinComboBoxEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.coinComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.coinComboBoxEdit.Size = new Size(173, 20);
            this.coinComboBoxEdit.TabIndex = 5;
            // 
            // payoutPercentLabel
            // 
            this.payoutPercentLabel.Location = new Point(14, 95);
            this.payoutPercentLabel.Name = "payoutPercentLabel";
            this.payoutPercentLabel.Size = new Size(74, 13);
            this.payoutPercentLabel.TabIndex = 8;
            this.payoutPercentLabel.Text = "Payout Percent";
            // 
            // gameLabel
            // 
            this.gameLabel.Location = new Point(169, 13);
            this.gameLabel.Name = "gameLabel";
            this.gameLabel.Size = new Size(26, 13);
            this.gameLabel.TabIndex = 1;
            this.gameLabel.Text = "game";
            // 
            // coinLabel
            // 
            this.coinLabel.Location = new Point(14, 69);
            this.coinLabel.Name = "coinLabel";
            this.coinLabel.Size = new Size(50, 13);
            this.coinLabel.TabIndex = 4;
            this.coinLabel.Text = "Coin Value";
            // 
            // bankAmountLabel
            // 
            this.bankAmountLabel.Location = new Point(14, 121);
            this.bankAmountLabel.Name = "bankAmountLabel";
            this.bankAmountLabel.Size = new Size(124, 13);
            this.bankAmountLabel.TabIndex = 10;
            this.bankAmountLabel.Text = "Game Bank Amount, chips";
            // 
            // enableEdit
            // 
            this.enableEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.enableEdit.Location = new Point(167, 170);
            this.enableEdit.Name = "enableEdit";
            this.enableEdit.Properties.Caption = "";
            this.enableEdit.Size = new Size(24, 20);
            this.enableEdit.TabIndex = 13;
            // 
            // gameTextLabel
            // 
            this.gameTextLabel.Location = new Point(14, 13);
            this.gameTextLabel.Name = "gameTextLabel";
            this.gameTextLabel.Size = new Size(27, 13);
            this.gameTextLabel.TabIndex = 0;
            this.gameTextLabel.Text = "Game";
            // 
            // machineNameLabel
            // 
            this.machineNameLabel.Location = new Point(14, 40);
            this.machineNameLabel.Name = "machineNameLabel";
            this.machineNameLabel.Size = new Size(99, 13);
            this.machineNameLabel.TabIndex = 2;
            this.machineNameLabel.Text = "Game Machine Name";
            // 
            // enableLabel
            // 
            this.enableLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.enableLabel.Location = new Point(14, 173);
            this.enableLabel.Name = "enableLabel";
            this.enableLabel.Size = new Size(32, 13);
            this.enableLabel.TabIndex = 12;
            this.enableLabel.Text = "Enable";
            // 
            // machineNameEdit
            // 
            this.machineNameEdit.Location = new Point(169, 38);
            this.machineNameEdit.Name = "machineNameEdit";
            this.machineNameEdit.Size = new Size(173, 20);
            this.machineNameEdit.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(294, 213);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new Point(213, 213);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // GameMachineSettingForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(381, 248);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.groupControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "GameMachineSettingForm";
            this.Text = "GameMachineSettingForm";
            this.Load += new EventHandler(this.GameMachineSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotPanelControl)).EndInit();
            this.jackpotPanelControl.ResumeLayout(false);
            this.jackpotPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
