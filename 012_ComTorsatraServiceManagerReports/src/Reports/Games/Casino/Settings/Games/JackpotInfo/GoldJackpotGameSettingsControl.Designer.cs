namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    partial class GoldJackpotGameSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.revenueAmountCurrencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.pendingTargetOddsAdditionalLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.targetOddsAdditionalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.pendingDeviancePercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.pendingTargetOddsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.numberOfWinsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.revenueAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.deviancePercentSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.targetOddsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentOddsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.currentOddsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.numberOfWinsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.revenueAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.deviancePercentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.targetOddsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.pendingSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.pendingBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pendingDeviancePercentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.pendingTargetOddsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.pendingTopEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pendingTargetOddsAdditionalLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.pendingLeftEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.targetOddsAdditionalLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.revenueAmountCurrencyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsAdditionalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviancePercentSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentOddsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfWinsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviancePercentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingDeviancePercentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTargetOddsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTopEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTargetOddsAdditionalLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingLeftEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsAdditionalLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueAmountCurrencyLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.revenueAmountCurrencyLabelControl);
            this.layoutControl.Controls.Add(this.pendingTargetOddsAdditionalLabelControl);
            this.layoutControl.Controls.Add(this.targetOddsAdditionalTextEdit);
            this.layoutControl.Controls.Add(this.pendingDeviancePercentLabelControl);
            this.layoutControl.Controls.Add(this.pendingTargetOddsLabelControl);
            this.layoutControl.Controls.Add(this.numberOfWinsLabelControl);
            this.layoutControl.Controls.Add(this.revenueAmountLabelControl);
            this.layoutControl.Controls.Add(this.deviancePercentSpinEdit);
            this.layoutControl.Controls.Add(this.targetOddsTextEdit);
            this.layoutControl.Controls.Add(this.currentOddsLabelControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.ForeColor = System.Drawing.Color.Black;
            this.layoutControl.Location = new System.Drawing.Point(9, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(427, 144);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // revenueAmountCurrencyLabelControl
            // 
            this.revenueAmountCurrencyLabelControl.Location = new System.Drawing.Point(282, 98);
            this.revenueAmountCurrencyLabelControl.Name = "revenueAmountCurrencyLabelControl";
            this.revenueAmountCurrencyLabelControl.Size = new System.Drawing.Size(26, 20);
            this.revenueAmountCurrencyLabelControl.StyleController = this.layoutControl;
            this.revenueAmountCurrencyLabelControl.TabIndex = 23;
            // 
            // pendingTargetOddsAdditionalLabelControl
            // 
            this.pendingTargetOddsAdditionalLabelControl.Location = new System.Drawing.Point(322, 50);
            this.pendingTargetOddsAdditionalLabelControl.Name = "pendingTargetOddsAdditionalLabelControl";
            this.pendingTargetOddsAdditionalLabelControl.Size = new System.Drawing.Size(103, 20);
            this.pendingTargetOddsAdditionalLabelControl.StyleController = this.layoutControl;
            this.pendingTargetOddsAdditionalLabelControl.TabIndex = 22;
            // 
            // targetOddsAdditionalTextEdit
            // 
            this.targetOddsAdditionalTextEdit.Location = new System.Drawing.Point(131, 50);
            this.targetOddsAdditionalTextEdit.Name = "targetOddsAdditionalTextEdit";
            this.targetOddsAdditionalTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.targetOddsAdditionalTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.targetOddsAdditionalTextEdit.Size = new System.Drawing.Size(147, 20);
            this.targetOddsAdditionalTextEdit.StyleController = this.layoutControl;
            this.targetOddsAdditionalTextEdit.TabIndex = 21;
            // 
            // pendingDeviancePercentLabelControl
            // 
            this.pendingDeviancePercentLabelControl.Location = new System.Drawing.Point(322, 74);
            this.pendingDeviancePercentLabelControl.Name = "pendingDeviancePercentLabelControl";
            this.pendingDeviancePercentLabelControl.Size = new System.Drawing.Size(103, 20);
            this.pendingDeviancePercentLabelControl.StyleController = this.layoutControl;
            this.pendingDeviancePercentLabelControl.TabIndex = 20;
            // 
            // pendingTargetOddsLabelControl
            // 
            this.pendingTargetOddsLabelControl.Location = new System.Drawing.Point(322, 26);
            this.pendingTargetOddsLabelControl.Name = "pendingTargetOddsLabelControl";
            this.pendingTargetOddsLabelControl.Size = new System.Drawing.Size(103, 20);
            this.pendingTargetOddsLabelControl.StyleController = this.layoutControl;
            this.pendingTargetOddsLabelControl.TabIndex = 19;
            // 
            // numberOfWinsLabelControl
            // 
            this.numberOfWinsLabelControl.Appearance.Options.UseTextOptions = true;
            this.numberOfWinsLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numberOfWinsLabelControl.Location = new System.Drawing.Point(131, 122);
            this.numberOfWinsLabelControl.Name = "numberOfWinsLabelControl";
            this.numberOfWinsLabelControl.Size = new System.Drawing.Size(147, 20);
            this.numberOfWinsLabelControl.StyleController = this.layoutControl;
            this.numberOfWinsLabelControl.TabIndex = 14;
            // 
            // revenueAmountLabelControl
            // 
            this.revenueAmountLabelControl.Appearance.Options.UseTextOptions = true;
            this.revenueAmountLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.revenueAmountLabelControl.Location = new System.Drawing.Point(131, 98);
            this.revenueAmountLabelControl.Name = "revenueAmountLabelControl";
            this.revenueAmountLabelControl.Size = new System.Drawing.Size(147, 20);
            this.revenueAmountLabelControl.StyleController = this.layoutControl;
            this.revenueAmountLabelControl.TabIndex = 13;
            // 
            // deviancePercentSpinEdit
            // 
            this.deviancePercentSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.deviancePercentSpinEdit.Location = new System.Drawing.Point(131, 74);
            this.deviancePercentSpinEdit.Name = "deviancePercentSpinEdit";
            this.deviancePercentSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.deviancePercentSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this.deviancePercentSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deviancePercentSpinEdit.Properties.DisplayFormat.FormatString = "n1";
            this.deviancePercentSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.deviancePercentSpinEdit.Properties.EditFormat.FormatString = "n1";
            this.deviancePercentSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.deviancePercentSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.deviancePercentSpinEdit.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.deviancePercentSpinEdit.Size = new System.Drawing.Size(147, 20);
            this.deviancePercentSpinEdit.StyleController = this.layoutControl;
            this.deviancePercentSpinEdit.TabIndex = 12;
            // 
            // targetOddsTextEdit
            // 
            this.targetOddsTextEdit.EditValue = "";
            this.targetOddsTextEdit.Location = new System.Drawing.Point(131, 26);
            this.targetOddsTextEdit.Name = "targetOddsTextEdit";
            this.targetOddsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.targetOddsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.targetOddsTextEdit.Size = new System.Drawing.Size(147, 20);
            this.targetOddsTextEdit.StyleController = this.layoutControl;
            this.targetOddsTextEdit.TabIndex = 11;
            // 
            // currentOddsLabelControl
            // 
            this.currentOddsLabelControl.Appearance.Options.UseTextOptions = true;
            this.currentOddsLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentOddsLabelControl.Location = new System.Drawing.Point(131, 2);
            this.currentOddsLabelControl.Name = "currentOddsLabelControl";
            this.currentOddsLabelControl.Size = new System.Drawing.Size(147, 20);
            this.currentOddsLabelControl.StyleController = this.layoutControl;
            this.currentOddsLabelControl.TabIndex = 10;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.currentOddsLayoutControlItem,
            this.numberOfWinsLayoutControlItem,
            this.revenueAmountLayoutControlItem,
            this.deviancePercentLayoutControlItem,
            this.targetOddsLayoutControlItem,
            this.pendingSettingsLayoutControlGroup,
            this.targetOddsAdditionalLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.revenueAmountCurrencyLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(427, 144);
            this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Text = "Root";
            this.layoutControlGroup.TextVisible = false;
            // 
            // currentOddsLayoutControlItem
            // 
            this.currentOddsLayoutControlItem.Control = this.currentOddsLabelControl;
            this.currentOddsLayoutControlItem.CustomizationFormText = "Current Odds";
            this.currentOddsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.currentOddsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.currentOddsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.currentOddsLayoutControlItem.Name = "currentOddsLayoutControlItem";
            this.currentOddsLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.currentOddsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.currentOddsLayoutControlItem.Text = "Current Odds";
            this.currentOddsLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // numberOfWinsLayoutControlItem
            // 
            this.numberOfWinsLayoutControlItem.Control = this.numberOfWinsLabelControl;
            this.numberOfWinsLayoutControlItem.CustomizationFormText = "Number of wins GJP Game";
            this.numberOfWinsLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.numberOfWinsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.numberOfWinsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.numberOfWinsLayoutControlItem.Name = "numberOfWinsLayoutControlItem";
            this.numberOfWinsLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.numberOfWinsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.numberOfWinsLayoutControlItem.Text = "Number of wins GJP Game";
            this.numberOfWinsLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // revenueAmountLayoutControlItem
            // 
            this.revenueAmountLayoutControlItem.Control = this.revenueAmountLabelControl;
            this.revenueAmountLayoutControlItem.CustomizationFormText = "Total Revenue Amount";
            this.revenueAmountLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.revenueAmountLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.revenueAmountLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.revenueAmountLayoutControlItem.Name = "revenueAmountLayoutControlItem";
            this.revenueAmountLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.revenueAmountLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.revenueAmountLayoutControlItem.Text = "Total Revenue Amount";
            this.revenueAmountLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // deviancePercentLayoutControlItem
            // 
            this.deviancePercentLayoutControlItem.Control = this.deviancePercentSpinEdit;
            this.deviancePercentLayoutControlItem.CustomizationFormText = "Max Deviance Percent";
            this.deviancePercentLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.deviancePercentLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.deviancePercentLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.deviancePercentLayoutControlItem.Name = "deviancePercentLayoutControlItem";
            this.deviancePercentLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.deviancePercentLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.deviancePercentLayoutControlItem.Text = "Max Deviance Percent";
            this.deviancePercentLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // targetOddsLayoutControlItem
            // 
            this.targetOddsLayoutControlItem.Control = this.targetOddsTextEdit;
            this.targetOddsLayoutControlItem.CustomizationFormText = "Target Odds";
            this.targetOddsLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.targetOddsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.targetOddsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.targetOddsLayoutControlItem.Name = "targetOddsLayoutControlItem";
            this.targetOddsLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.targetOddsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.targetOddsLayoutControlItem.Text = "Target Odds";
            this.targetOddsLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // pendingSettingsLayoutControlGroup
            // 
            this.pendingSettingsLayoutControlGroup.CustomizationFormText = "oddsPendingSettingsLayoutControlGroup";
            this.pendingSettingsLayoutControlGroup.GroupBordersVisible = false;
            this.pendingSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pendingBottomEmptySpaceItem,
            this.pendingDeviancePercentLayoutControlItem,
            this.pendingTargetOddsLayoutControlItem,
            this.pendingTopEmptySpaceItem,
            this.pendingTargetOddsAdditionalLayoutControlItem,
            this.pendingLeftEmptySpaceItem});
            this.pendingSettingsLayoutControlGroup.Location = new System.Drawing.Point(310, 0);
            this.pendingSettingsLayoutControlGroup.Name = "pendingSettingsLayoutControlGroup";
            this.pendingSettingsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.pendingSettingsLayoutControlGroup.Size = new System.Drawing.Size(117, 144);
            this.pendingSettingsLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.pendingSettingsLayoutControlGroup.Text = "pendingSettingsLayoutControlGroup";
            this.pendingSettingsLayoutControlGroup.TextVisible = false;
            // 
            // pendingBottomEmptySpaceItem
            // 
            this.pendingBottomEmptySpaceItem.CustomizationFormText = "emptySpaceItem3";
            this.pendingBottomEmptySpaceItem.Location = new System.Drawing.Point(10, 96);
            this.pendingBottomEmptySpaceItem.Name = "pendingBottomEmptySpaceItem";
            this.pendingBottomEmptySpaceItem.Size = new System.Drawing.Size(107, 48);
            this.pendingBottomEmptySpaceItem.Text = "pendingBottomEmptySpaceItem";
            this.pendingBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pendingDeviancePercentLayoutControlItem
            // 
            this.pendingDeviancePercentLayoutControlItem.Control = this.pendingDeviancePercentLabelControl;
            this.pendingDeviancePercentLayoutControlItem.CustomizationFormText = "layoutControlItem19";
            this.pendingDeviancePercentLayoutControlItem.Location = new System.Drawing.Point(10, 72);
            this.pendingDeviancePercentLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.pendingDeviancePercentLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.pendingDeviancePercentLayoutControlItem.Name = "pendingDeviancePercentLayoutControlItem";
            this.pendingDeviancePercentLayoutControlItem.Size = new System.Drawing.Size(107, 24);
            this.pendingDeviancePercentLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.pendingDeviancePercentLayoutControlItem.Text = "pendingDeviancePercentLayoutControlItem";
            this.pendingDeviancePercentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.pendingDeviancePercentLayoutControlItem.TextToControlDistance = 0;
            this.pendingDeviancePercentLayoutControlItem.TextVisible = false;
            // 
            // pendingTargetOddsLayoutControlItem
            // 
            this.pendingTargetOddsLayoutControlItem.Control = this.pendingTargetOddsLabelControl;
            this.pendingTargetOddsLayoutControlItem.CustomizationFormText = "layoutControlItem18";
            this.pendingTargetOddsLayoutControlItem.Location = new System.Drawing.Point(10, 24);
            this.pendingTargetOddsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.pendingTargetOddsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.pendingTargetOddsLayoutControlItem.Name = "pendingTargetOddsLayoutControlItem";
            this.pendingTargetOddsLayoutControlItem.Size = new System.Drawing.Size(107, 24);
            this.pendingTargetOddsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.pendingTargetOddsLayoutControlItem.Text = "pendingTargetOddsLayoutControlItem";
            this.pendingTargetOddsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.pendingTargetOddsLayoutControlItem.TextToControlDistance = 0;
            this.pendingTargetOddsLayoutControlItem.TextVisible = false;
            // 
            // pendingTopEmptySpaceItem
            // 
            this.pendingTopEmptySpaceItem.CustomizationFormText = "emptySpaceItem2";
            this.pendingTopEmptySpaceItem.Location = new System.Drawing.Point(10, 0);
            this.pendingTopEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 24);
            this.pendingTopEmptySpaceItem.MinSize = new System.Drawing.Size(10, 24);
            this.pendingTopEmptySpaceItem.Name = "pendingTopEmptySpaceItem";
            this.pendingTopEmptySpaceItem.Size = new System.Drawing.Size(107, 24);
            this.pendingTopEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.pendingTopEmptySpaceItem.Text = "pendingTopEmptySpaceItem";
            this.pendingTopEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pendingTargetOddsAdditionalLayoutControlItem
            // 
            this.pendingTargetOddsAdditionalLayoutControlItem.Control = this.pendingTargetOddsAdditionalLabelControl;
            this.pendingTargetOddsAdditionalLayoutControlItem.CustomizationFormText = "layoutControlItem20";
            this.pendingTargetOddsAdditionalLayoutControlItem.Location = new System.Drawing.Point(10, 48);
            this.pendingTargetOddsAdditionalLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.pendingTargetOddsAdditionalLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.pendingTargetOddsAdditionalLayoutControlItem.Name = "pendingTargetOddsAdditionalLayoutControlItem";
            this.pendingTargetOddsAdditionalLayoutControlItem.Size = new System.Drawing.Size(107, 24);
            this.pendingTargetOddsAdditionalLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.pendingTargetOddsAdditionalLayoutControlItem.Text = "pendingTargetOddsAdditionalLayoutControlItem";
            this.pendingTargetOddsAdditionalLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.pendingTargetOddsAdditionalLayoutControlItem.TextToControlDistance = 0;
            this.pendingTargetOddsAdditionalLayoutControlItem.TextVisible = false;
            // 
            // pendingLeftEmptySpaceItem
            // 
            this.pendingLeftEmptySpaceItem.CustomizationFormText = "emptySpaceItem4";
            this.pendingLeftEmptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.pendingLeftEmptySpaceItem.Name = "pendingLeftEmptySpaceItem";
            this.pendingLeftEmptySpaceItem.Size = new System.Drawing.Size(10, 144);
            this.pendingLeftEmptySpaceItem.Text = "pendingLeftEmptySpaceItem";
            this.pendingLeftEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // targetOddsAdditionalLayoutControlItem
            // 
            this.targetOddsAdditionalLayoutControlItem.Control = this.targetOddsAdditionalTextEdit;
            this.targetOddsAdditionalLayoutControlItem.CustomizationFormText = "Target Odds";
            this.targetOddsAdditionalLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.targetOddsAdditionalLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.targetOddsAdditionalLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.targetOddsAdditionalLayoutControlItem.Name = "targetOddsAdditionalLayoutControlItem";
            this.targetOddsAdditionalLayoutControlItem.Size = new System.Drawing.Size(280, 24);
            this.targetOddsAdditionalLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.targetOddsAdditionalLayoutControlItem.Text = "Target Odds (Target icon)";
            this.targetOddsAdditionalLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(280, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(30, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(30, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(30, 96);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(280, 120);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(30, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(30, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(30, 24);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revenueAmountCurrencyLayoutControlItem
            // 
            this.revenueAmountCurrencyLayoutControlItem.Control = this.revenueAmountCurrencyLabelControl;
            this.revenueAmountCurrencyLayoutControlItem.CustomizationFormText = "revenueAmountCurrencyLayoutControlItem";
            this.revenueAmountCurrencyLayoutControlItem.Location = new System.Drawing.Point(280, 96);
            this.revenueAmountCurrencyLayoutControlItem.MaxSize = new System.Drawing.Size(30, 24);
            this.revenueAmountCurrencyLayoutControlItem.MinSize = new System.Drawing.Size(30, 24);
            this.revenueAmountCurrencyLayoutControlItem.Name = "revenueAmountCurrencyLayoutControlItem";
            this.revenueAmountCurrencyLayoutControlItem.Size = new System.Drawing.Size(30, 24);
            this.revenueAmountCurrencyLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.revenueAmountCurrencyLayoutControlItem.Text = "revenueAmountCurrencyLayoutControlItem";
            this.revenueAmountCurrencyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.revenueAmountCurrencyLayoutControlItem.TextToControlDistance = 0;
            this.revenueAmountCurrencyLayoutControlItem.TextVisible = false;
            // 
            // GoldJackpotGameSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "GoldJackpotGameSettingsControl";
            this.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.Size = new System.Drawing.Size(436, 144);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsAdditionalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviancePercentSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentOddsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfWinsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviancePercentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingDeviancePercentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTargetOddsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTopEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingTargetOddsAdditionalLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pendingLeftEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetOddsAdditionalLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueAmountCurrencyLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl pendingTargetOddsAdditionalLabelControl;
        private DevExpress.XtraEditors.TextEdit targetOddsAdditionalTextEdit;
        private DevExpress.XtraEditors.LabelControl pendingDeviancePercentLabelControl;
        private DevExpress.XtraEditors.LabelControl pendingTargetOddsLabelControl;
        private DevExpress.XtraEditors.LabelControl numberOfWinsLabelControl;
        private DevExpress.XtraEditors.LabelControl revenueAmountLabelControl;
        private DevExpress.XtraEditors.SpinEdit deviancePercentSpinEdit;
        private DevExpress.XtraEditors.TextEdit targetOddsTextEdit;
        private DevExpress.XtraEditors.LabelControl currentOddsLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem currentOddsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem numberOfWinsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem revenueAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem deviancePercentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem targetOddsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup pendingSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem pendingBottomEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem pendingDeviancePercentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem pendingTargetOddsLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem pendingTopEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem pendingTargetOddsAdditionalLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem pendingLeftEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem targetOddsAdditionalLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl revenueAmountCurrencyLabelControl;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem revenueAmountCurrencyLayoutControlItem;
    }
}
