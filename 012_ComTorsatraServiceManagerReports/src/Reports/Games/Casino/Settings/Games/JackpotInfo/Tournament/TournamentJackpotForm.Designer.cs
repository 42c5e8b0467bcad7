using System.ComponentModel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    partial class TournamentJackpotForm
    {
        private IContainer components = null;
        private GroupControl generalGroupControl;
        private GroupControl prizeSettingsGroupControl;
        private GroupControl payoutSettingsGroupControl;
        private HyperlinkLabelControl helpHyperlinkLabelControl;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;
        private TextEdit initialAmountTextEdit;
        private TextEdit nameTextEdit;
        private TextEdit chanceTextEdit;
        private LabelControl prizeDistributionLabelControl;
        private LabelControl percentLabelControl;
        private LabelControl chanceLabelControl;
        private DXValidationProvider validationProvider;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem nameLayoutControlItem;
        private LayoutControlItem initialLayoutControlItem;
        private SimpleLabelItem initialCurrencyCodeLabelItem;
        private TextEdit currentAmountTextEdit;
        private LayoutControlItem currentLayoutControlItem;
        private SimpleLabelItem currentCurrencyCodeLabelItem;
        private SimpleSeparator simpleSeparator;
        private PrizePoolDistributionControl prizePoolDistributionControl;
        private PayoutSettingsControl payoutSettingsControl;
        private GroupedComboBoxControl walletGroupedComboBoxControl;
        private LayoutControlItem walletLayoutControlItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.generalGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.walletGroupedComboBoxControl = new GroupedComboBoxControl();
            this.currentAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.initialAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initialLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initialCurrencyCodeLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.currentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.currentCurrencyCodeLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.prizeSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.prizePoolDistributionControl = new PrizePoolDistributionControl();
            this.prizeDistributionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.percentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.chanceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.chanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.payoutSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.payoutSettingsControl = new PayoutSettingsControl();
            this.helpHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).BeginInit();
            this.generalGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.walletGroupedComboBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialCurrencyCodeLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentCurrencyCodeLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizeSettingsGroupControl)).BeginInit();
            this.prizeSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chanceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutSettingsGroupControl)).BeginInit();
            this.payoutSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // generalGroupControl
            // 
            this.generalGroupControl.Controls.Add(this.layoutControl);
            this.generalGroupControl.Location = new System.Drawing.Point(12, 12);
            this.generalGroupControl.Name = "generalGroupControl";
            this.generalGroupControl.Size = new System.Drawing.Size(300, 128);
            this.generalGroupControl.TabIndex = 0;
            this.generalGroupControl.Text = "General";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.walletGroupedComboBoxControl);
            this.layoutControl.Controls.Add(this.currentAmountTextEdit);
            this.layoutControl.Controls.Add(this.initialAmountTextEdit);
            this.layoutControl.Controls.Add(this.nameTextEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 20);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(817, 88, 250, 350);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(296, 106);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // walletGroupedComboBoxControl
            // 
            this.walletGroupedComboBoxControl.Location = new System.Drawing.Point(115, 29);
            this.walletGroupedComboBoxControl.Name = "walletGroupedComboBoxControl";
            this.walletGroupedComboBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletGroupedComboBoxControl.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            this.walletGroupedComboBoxControl.Size = new System.Drawing.Size(176, 20);
            this.walletGroupedComboBoxControl.StyleController = this.layoutControl;
            this.walletGroupedComboBoxControl.TabIndex = 1;
            this.walletGroupedComboBoxControl.EditValueChanged += new System.EventHandler(this.walletGroupedComboBoxControl_EditValueChanged);
            // 
            // currentAmountTextEdit
            // 
            this.currentAmountTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currentAmountTextEdit.Location = new System.Drawing.Point(115, 53);
            this.currentAmountTextEdit.Name = "currentAmountTextEdit";
            this.currentAmountTextEdit.Size = new System.Drawing.Size(132, 20);
            this.currentAmountTextEdit.StyleController = this.layoutControl;
            this.currentAmountTextEdit.TabIndex = 2;
            this.currentAmountTextEdit.EditValueChanged += new System.EventHandler(this.currentAmountTextEdit_EditValueChanged);
            // 
            // initialAmountTextEdit
            // 
            this.initialAmountTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.initialAmountTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.initialAmountTextEdit.Location = new System.Drawing.Point(115, 79);
            this.initialAmountTextEdit.Name = "initialAmountTextEdit";
            this.initialAmountTextEdit.Size = new System.Drawing.Size(132, 20);
            this.initialAmountTextEdit.StyleController = this.layoutControl;
            this.initialAmountTextEdit.TabIndex = 3;
            this.initialAmountTextEdit.EditValueChanged += new System.EventHandler(this.initialAmountTextEdit_EditValueChanged);
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextEdit.Location = new System.Drawing.Point(115, 5);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(176, 20);
            this.nameTextEdit.StyleController = this.layoutControl;
            this.nameTextEdit.TabIndex = 0;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.nameLayoutControlItem,
            this.initialLayoutControlItem,
            this.initialCurrencyCodeLabelItem,
            this.currentLayoutControlItem,
            this.currentCurrencyCodeLabelItem,
            this.simpleSeparator,
            this.walletLayoutControlItem});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup.Size = new System.Drawing.Size(296, 106);
            this.layoutControlGroup.TextVisible = false;
            // 
            // nameLayoutControlItem
            // 
            this.nameLayoutControlItem.Control = this.nameTextEdit;
            this.nameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.nameLayoutControlItem.Name = "nameLayoutControlItem";
            this.nameLayoutControlItem.Size = new System.Drawing.Size(290, 24);
            this.nameLayoutControlItem.Text = "Name";
            this.nameLayoutControlItem.TextSize = new System.Drawing.Size(106, 13);
            // 
            // initialLayoutControlItem
            // 
            this.initialLayoutControlItem.Control = this.initialAmountTextEdit;
            this.initialLayoutControlItem.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.initialLayoutControlItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.initialLayoutControlItem.Location = new System.Drawing.Point(0, 74);
            this.initialLayoutControlItem.Name = "initialLayoutControlItem";
            this.initialLayoutControlItem.Size = new System.Drawing.Size(246, 26);
            this.initialLayoutControlItem.Text = "Initial/min amount";
            this.initialLayoutControlItem.TextSize = new System.Drawing.Size(106, 16);
            // 
            // initialCurrencyCodeLabelItem
            // 
            this.initialCurrencyCodeLabelItem.AllowHotTrack = false;
            this.initialCurrencyCodeLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.initialCurrencyCodeLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.initialCurrencyCodeLabelItem.Location = new System.Drawing.Point(246, 74);
            this.initialCurrencyCodeLabelItem.Name = "initialCurrencyCodeLabelItem";
            this.initialCurrencyCodeLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.initialCurrencyCodeLabelItem.Size = new System.Drawing.Size(44, 26);
            this.initialCurrencyCodeLabelItem.Text = "ISO";
            this.initialCurrencyCodeLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.initialCurrencyCodeLabelItem.TextSize = new System.Drawing.Size(18, 13);
            // 
            // currentLayoutControlItem
            // 
            this.currentLayoutControlItem.Control = this.currentAmountTextEdit;
            this.currentLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.currentLayoutControlItem.Name = "currentLayoutControlItem";
            this.currentLayoutControlItem.Size = new System.Drawing.Size(246, 24);
            this.currentLayoutControlItem.Text = "Current jackpot";
            this.currentLayoutControlItem.TextSize = new System.Drawing.Size(106, 13);
            // 
            // currentCurrencyCodeLabelItem
            // 
            this.currentCurrencyCodeLabelItem.AllowHotTrack = false;
            this.currentCurrencyCodeLabelItem.Location = new System.Drawing.Point(246, 48);
            this.currentCurrencyCodeLabelItem.Name = "currentCurrencyCodeLabelItem";
            this.currentCurrencyCodeLabelItem.Size = new System.Drawing.Size(44, 24);
            this.currentCurrencyCodeLabelItem.Text = "ISO";
            this.currentCurrencyCodeLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.currentCurrencyCodeLabelItem.TextSize = new System.Drawing.Size(18, 13);
            // 
            // simpleSeparator
            // 
            this.simpleSeparator.AllowHotTrack = false;
            this.simpleSeparator.Location = new System.Drawing.Point(0, 72);
            this.simpleSeparator.Name = "simpleSeparator";
            this.simpleSeparator.Size = new System.Drawing.Size(290, 2);
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletGroupedComboBoxControl;
            this.walletLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Size = new System.Drawing.Size(290, 24);
            this.walletLayoutControlItem.Text = "Wallet";
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(106, 13);
            // 
            // prizeSettingsGroupControl
            // 
            this.prizeSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.prizeSettingsGroupControl.Controls.Add(this.prizePoolDistributionControl);
            this.prizeSettingsGroupControl.Controls.Add(this.prizeDistributionLabelControl);
            this.prizeSettingsGroupControl.Controls.Add(this.percentLabelControl);
            this.prizeSettingsGroupControl.Controls.Add(this.chanceLabelControl);
            this.prizeSettingsGroupControl.Controls.Add(this.chanceTextEdit);
            this.prizeSettingsGroupControl.Location = new System.Drawing.Point(12, 144);
            this.prizeSettingsGroupControl.Name = "prizeSettingsGroupControl";
            this.prizeSettingsGroupControl.Size = new System.Drawing.Size(300, 187);
            this.prizeSettingsGroupControl.TabIndex = 1;
            this.prizeSettingsGroupControl.Text = "Prize settings";
            // 
            // prizePoolDistributionControl
            // 
            this.prizePoolDistributionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prizePoolDistributionControl.Location = new System.Drawing.Point(5, 64);
            this.prizePoolDistributionControl.Name = "prizePoolDistributionControl";
            this.prizePoolDistributionControl.Size = new System.Drawing.Size(290, 118);
            this.prizePoolDistributionControl.TabIndex = 4;
            // 
            // prizeDistributionLabelControl
            // 
            this.prizeDistributionLabelControl.Location = new System.Drawing.Point(5, 49);
            this.prizeDistributionLabelControl.Name = "prizeDistributionLabelControl";
            this.prizeDistributionLabelControl.Size = new System.Drawing.Size(176, 13);
            this.prizeDistributionLabelControl.TabIndex = 3;
            this.prizeDistributionLabelControl.Text = "Prize pool distribution in tournament:";
            // 
            // percentLabelControl
            // 
            this.percentLabelControl.Location = new System.Drawing.Point(227, 26);
            this.percentLabelControl.Name = "percentLabelControl";
            this.percentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.percentLabelControl.TabIndex = 2;
            this.percentLabelControl.Text = "%";
            // 
            // chanceLabelControl
            // 
            this.chanceLabelControl.Location = new System.Drawing.Point(5, 26);
            this.chanceLabelControl.Name = "chanceLabelControl";
            this.chanceLabelControl.Size = new System.Drawing.Size(110, 13);
            this.chanceLabelControl.TabIndex = 0;
            this.chanceLabelControl.Text = "Chance to win jackpot:";
            // 
            // chanceTextEdit
            // 
            this.chanceTextEdit.Location = new System.Drawing.Point(121, 23);
            this.chanceTextEdit.Name = "chanceTextEdit";
            this.chanceTextEdit.Size = new System.Drawing.Size(100, 20);
            this.chanceTextEdit.TabIndex = 1;
            // 
            // payoutSettingsGroupControl
            // 
            this.payoutSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.payoutSettingsGroupControl.Controls.Add(this.payoutSettingsControl);
            this.payoutSettingsGroupControl.Location = new System.Drawing.Point(318, 12);
            this.payoutSettingsGroupControl.Name = "payoutSettingsGroupControl";
            this.payoutSettingsGroupControl.Size = new System.Drawing.Size(300, 319);
            this.payoutSettingsGroupControl.TabIndex = 2;
            this.payoutSettingsGroupControl.Text = "Payout settings";
            // 
            // payoutSettingsControl
            // 
            this.payoutSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payoutSettingsControl.Location = new System.Drawing.Point(2, 20);
            this.payoutSettingsControl.Name = "payoutSettingsControl";
            this.payoutSettingsControl.PayoutSettingsEnabled = false;
            this.payoutSettingsControl.Size = new System.Drawing.Size(296, 297);
            this.payoutSettingsControl.TabIndex = 0;
            // 
            // helpHyperlinkLabelControl
            // 
            this.helpHyperlinkLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpHyperlinkLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            this.helpHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpHyperlinkLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.helpHyperlinkLabelControl.Location = new System.Drawing.Point(12, 337);
            this.helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            this.helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
            this.helpHyperlinkLabelControl.TabIndex = 3;
            this.helpHyperlinkLabelControl.Text = "Help";
            this.helpHyperlinkLabelControl.Click += new System.EventHandler(this.helpHyperlinkLabelControl_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(462, 337);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 4;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(543, 337);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 5;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // TournamentJackpotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 372);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.helpHyperlinkLabelControl);
            this.Controls.Add(this.prizeSettingsGroupControl);
            this.Controls.Add(this.payoutSettingsGroupControl);
            this.Controls.Add(this.generalGroupControl);
            this.IconOptions.ShowIcon = false;
            this.MinimumSize = new System.Drawing.Size(632, 404);
            this.Name = "TournamentJackpotForm";
            this.Text = "Create tournament jackpot";
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).EndInit();
            this.generalGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.walletGroupedComboBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialCurrencyCodeLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentCurrencyCodeLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizeSettingsGroupControl)).EndInit();
            this.prizeSettingsGroupControl.ResumeLayout(false);
            this.prizeSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chanceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutSettingsGroupControl)).EndInit();
            this.payoutSettingsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
