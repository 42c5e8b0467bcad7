namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    partial class EditJackpotInfoForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.walletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.andLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.secondsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.hitJackpoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.increseSimulatedAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxJackpotForBotTE = new DevExpress.XtraEditors.TextEdit();
            this.minJackpotForBotTE = new DevExpress.XtraEditors.TextEdit();
            this.currentSimulatedAmountTE = new DevExpress.XtraEditors.TextEdit();
            this.currentAmountTE = new DevExpress.XtraEditors.TextEdit();
            this.initialAmountTE = new DevExpress.XtraEditors.TextEdit();
            this.onwerName = new DevExpress.XtraEditors.LabelControl();
            this.jackpotName = new DevExpress.XtraEditors.LabelControl();
            this.simulatorCheck = new DevExpress.XtraEditors.CheckEdit();
            this.singleIncreaseByBotsTE = new DevExpress.XtraEditors.TextEdit();
            this.layoutMainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.jackpotSimulatorLG = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simulatorLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.currentSimulatedAmountLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpace1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.numberOfBotsLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.increseSimulatedAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hitJackpoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.secondsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.andLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.currentAmountLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.initialAmountLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.onwerNameLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.jackpotNameLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxJackpotForBotTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minJackpotForBotTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSimulatedAmountTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simulatorCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleIncreaseByBotsTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotSimulatorLG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simulatorLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSimulatedAmountLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfBotsLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.increseSimulatedAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hitJackpoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.andLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onwerNameLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotNameLC)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.layoutControl.Controls.Add(this.walletLabelControl);
            this.layoutControl.Controls.Add(this.andLabelControl);
            this.layoutControl.Controls.Add(this.secondsLabelControl);
            this.layoutControl.Controls.Add(this.hitJackpoLabelControl);
            this.layoutControl.Controls.Add(this.increseSimulatedAmountLabelControl);
            this.layoutControl.Controls.Add(this.maxJackpotForBotTE);
            this.layoutControl.Controls.Add(this.minJackpotForBotTE);
            this.layoutControl.Controls.Add(this.currentSimulatedAmountTE);
            this.layoutControl.Controls.Add(this.currentAmountTE);
            this.layoutControl.Controls.Add(this.initialAmountTE);
            this.layoutControl.Controls.Add(this.onwerName);
            this.layoutControl.Controls.Add(this.jackpotName);
            this.layoutControl.Controls.Add(this.simulatorCheck);
            this.layoutControl.Controls.Add(this.singleIncreaseByBotsTE);
            this.layoutControl.Location = new System.Drawing.Point(1, -1);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutMainGroup;
            this.layoutControl.Size = new System.Drawing.Size(333, 360);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // walletLabelControl
            // 
            this.walletLabelControl.Location = new System.Drawing.Point(151, 41);
            this.walletLabelControl.Name = "walletLabelControl";
            this.walletLabelControl.Size = new System.Drawing.Size(165, 18);
            this.walletLabelControl.StyleController = this.layoutControl;
            this.walletLabelControl.TabIndex = 17;
            this.walletLabelControl.Text = "wallet";
            // 
            // andLabelControl
            // 
            this.andLabelControl.Location = new System.Drawing.Point(177, 324);
            this.andLabelControl.Name = "andLabelControl";
            this.andLabelControl.Size = new System.Drawing.Size(18, 22);
            this.andLabelControl.StyleController = this.layoutControl;
            this.andLabelControl.TabIndex = 15;
            this.andLabelControl.Text = "and";
            // 
            // secondsLabelControl
            // 
            this.secondsLabelControl.Location = new System.Drawing.Point(171, 272);
            this.secondsLabelControl.Name = "secondsLabelControl";
            this.secondsLabelControl.Size = new System.Drawing.Size(148, 22);
            this.secondsLabelControl.StyleController = this.layoutControl;
            this.secondsLabelControl.TabIndex = 12;
            this.secondsLabelControl.Text = "every 00 seconds.";
            // 
            // hitJackpoLabelControl
            // 
            this.hitJackpoLabelControl.Location = new System.Drawing.Point(14, 298);
            this.hitJackpoLabelControl.Name = "hitJackpoLabelControl";
            this.hitJackpoLabelControl.Size = new System.Drawing.Size(295, 22);
            this.hitJackpoLabelControl.StyleController = this.layoutControl;
            this.hitJackpoLabelControl.TabIndex = 13;
            this.hitJackpoLabelControl.Text = "Bots hit the jackpot when it will be between";
            // 
            // increseSimulatedAmountLabelControl
            // 
            this.increseSimulatedAmountLabelControl.Location = new System.Drawing.Point(14, 246);
            this.increseSimulatedAmountLabelControl.Name = "increseSimulatedAmountLabelControl";
            this.increseSimulatedAmountLabelControl.Size = new System.Drawing.Size(295, 22);
            this.increseSimulatedAmountLabelControl.StyleController = this.layoutControl;
            this.increseSimulatedAmountLabelControl.TabIndex = 10;
            this.increseSimulatedAmountLabelControl.Text = "Bots increase Simulated Jackpot amount";
            // 
            // maxJackpotForBotTE
            // 
            this.maxJackpotForBotTE.Location = new System.Drawing.Point(201, 324);
            this.maxJackpotForBotTE.Name = "maxJackpotForBotTE";
            this.maxJackpotForBotTE.Properties.Appearance.Options.UseTextOptions = true;
            this.maxJackpotForBotTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.maxJackpotForBotTE.Size = new System.Drawing.Size(118, 20);
            this.maxJackpotForBotTE.StyleController = this.layoutControl;
            this.maxJackpotForBotTE.TabIndex = 16;
            this.maxJackpotForBotTE.Leave += new System.EventHandler(this.maxJackpotForBotTE_Leave);
            // 
            // minJackpotForBotTE
            // 
            this.minJackpotForBotTE.Location = new System.Drawing.Point(53, 324);
            this.minJackpotForBotTE.Name = "minJackpotForBotTE";
            this.minJackpotForBotTE.Properties.Appearance.Options.UseTextOptions = true;
            this.minJackpotForBotTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.minJackpotForBotTE.Size = new System.Drawing.Size(120, 20);
            this.minJackpotForBotTE.StyleController = this.layoutControl;
            this.minJackpotForBotTE.TabIndex = 14;
            this.minJackpotForBotTE.Leave += new System.EventHandler(this.maxJackpotForBotTE_Leave);
            // 
            // currentSimulatedAmountTE
            // 
            this.currentSimulatedAmountTE.Location = new System.Drawing.Point(151, 219);
            this.currentSimulatedAmountTE.Name = "currentSimulatedAmountTE";
            this.currentSimulatedAmountTE.Properties.Appearance.Options.UseTextOptions = true;
            this.currentSimulatedAmountTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentSimulatedAmountTE.Size = new System.Drawing.Size(165, 20);
            this.currentSimulatedAmountTE.StyleController = this.layoutControl;
            this.currentSimulatedAmountTE.TabIndex = 8;
            // 
            // currentAmountTE
            // 
            this.currentAmountTE.Location = new System.Drawing.Point(151, 121);
            this.currentAmountTE.Name = "currentAmountTE";
            this.currentAmountTE.Properties.Appearance.Options.UseTextOptions = true;
            this.currentAmountTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentAmountTE.Size = new System.Drawing.Size(165, 20);
            this.currentAmountTE.StyleController = this.layoutControl;
            this.currentAmountTE.TabIndex = 5;
            // 
            // initialAmountTE
            // 
            this.initialAmountTE.Location = new System.Drawing.Point(151, 93);
            this.initialAmountTE.Name = "initialAmountTE";
            this.initialAmountTE.Properties.Appearance.Options.UseTextOptions = true;
            this.initialAmountTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.initialAmountTE.Size = new System.Drawing.Size(165, 20);
            this.initialAmountTE.StyleController = this.layoutControl;
            this.initialAmountTE.TabIndex = 3;
            // 
            // onwerName
            // 
            this.onwerName.Location = new System.Drawing.Point(151, 67);
            this.onwerName.Name = "onwerName";
            this.onwerName.Size = new System.Drawing.Size(165, 18);
            this.onwerName.StyleController = this.layoutControl;
            this.onwerName.TabIndex = 2;
            // 
            // jackpotName
            // 
            this.jackpotName.Location = new System.Drawing.Point(151, 15);
            this.jackpotName.Name = "jackpotName";
            this.jackpotName.Size = new System.Drawing.Size(165, 18);
            this.jackpotName.StyleController = this.layoutControl;
            this.jackpotName.TabIndex = 0;
            // 
            // simulatorCheck
            // 
            this.simulatorCheck.Location = new System.Drawing.Point(17, 193);
            this.simulatorCheck.Name = "simulatorCheck";
            this.simulatorCheck.Properties.Caption = "Enable simulation";
            this.simulatorCheck.Size = new System.Drawing.Size(299, 19);
            this.simulatorCheck.StyleController = this.layoutControl;
            this.simulatorCheck.TabIndex = 7;
            this.simulatorCheck.CheckedChanged += new System.EventHandler(this.simulator_CheckedChanged);
            // 
            // singleIncreaseByBotsTE
            // 
            this.singleIncreaseByBotsTE.EditValue = "";
            this.singleIncreaseByBotsTE.Location = new System.Drawing.Point(70, 272);
            this.singleIncreaseByBotsTE.Name = "singleIncreaseByBotsTE";
            this.singleIncreaseByBotsTE.Properties.Appearance.Options.UseTextOptions = true;
            this.singleIncreaseByBotsTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.singleIncreaseByBotsTE.Properties.Mask.EditMask = "##0.0000";
            this.singleIncreaseByBotsTE.Properties.Mask.IgnoreMaskBlank = false;
            this.singleIncreaseByBotsTE.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.singleIncreaseByBotsTE.Properties.Mask.SaveLiteral = false;
            this.singleIncreaseByBotsTE.Properties.Mask.ShowPlaceHolders = false;
            this.singleIncreaseByBotsTE.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.singleIncreaseByBotsTE.Size = new System.Drawing.Size(97, 20);
            this.singleIncreaseByBotsTE.StyleController = this.layoutControl;
            this.singleIncreaseByBotsTE.TabIndex = 11;
            // 
            // layoutMainGroup
            // 
            this.layoutMainGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutMainGroup.GroupBordersVisible = false;
            this.layoutMainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.jackpotSimulatorLG,
            this.mainLayoutControlGroup});
            this.layoutMainGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutMainGroup.Name = "layoutMainGroup";
            this.layoutMainGroup.Size = new System.Drawing.Size(333, 360);
            this.layoutMainGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutMainGroup.Text = "layoutMainGroup";
            this.layoutMainGroup.TextVisible = false;
            // 
            // jackpotSimulatorLG
            // 
            this.jackpotSimulatorLG.CustomizationFormText = "Jackpot Simulator";
            this.jackpotSimulatorLG.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simulatorLC,
            this.currentSimulatedAmountLC,
            this.emptySpaceItem6,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpace1,
            this.numberOfBotsLC,
            this.increseSimulatedAmountLayoutControlItem,
            this.hitJackpoLayoutControlItem,
            this.secondsLayoutControlItem,
            this.andLayoutControlItem});
            this.jackpotSimulatorLG.Location = new System.Drawing.Point(0, 158);
            this.jackpotSimulatorLG.Name = "jackpotSimulatorLG";
            this.jackpotSimulatorLG.Size = new System.Drawing.Size(333, 202);
            this.jackpotSimulatorLG.Text = "Jackpot Simulator";
            // 
            // simulatorLC
            // 
            this.simulatorLC.Control = this.simulatorCheck;
            this.simulatorLC.CustomizationFormText = "simulatorLC";
            this.simulatorLC.Location = new System.Drawing.Point(0, 0);
            this.simulatorLC.MaxSize = new System.Drawing.Size(0, 26);
            this.simulatorLC.MinSize = new System.Drawing.Size(1, 26);
            this.simulatorLC.Name = "simulatorLC";
            this.simulatorLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.simulatorLC.Size = new System.Drawing.Size(309, 26);
            this.simulatorLC.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simulatorLC.Text = "simulatorLC";
            this.simulatorLC.TextSize = new System.Drawing.Size(0, 0);
            this.simulatorLC.TextToControlDistance = 0;
            this.simulatorLC.TextVisible = false;
            // 
            // currentSimulatedAmountLC
            // 
            this.currentSimulatedAmountLC.Control = this.currentSimulatedAmountTE;
            this.currentSimulatedAmountLC.CustomizationFormText = "Current Simulated Amount:";
            this.currentSimulatedAmountLC.Location = new System.Drawing.Point(0, 26);
            this.currentSimulatedAmountLC.Name = "currentSimulatedAmountLC";
            this.currentSimulatedAmountLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.currentSimulatedAmountLC.Size = new System.Drawing.Size(309, 28);
            this.currentSimulatedAmountLC.Text = "Current Simulated Amount:";
            this.currentSimulatedAmountLC.TextSize = new System.Drawing.Size(130, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 132);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(1, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.emptySpaceItem6.Size = new System.Drawing.Size(39, 26);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.minJackpotForBotTE;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(39, 132);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(124, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.maxJackpotForBotTE;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(185, 132);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(124, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpace1
            // 
            this.emptySpace1.CustomizationFormText = "emptySpace1";
            this.emptySpace1.Location = new System.Drawing.Point(0, 80);
            this.emptySpace1.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpace1.MinSize = new System.Drawing.Size(1, 26);
            this.emptySpace1.Name = "emptySpace1";
            this.emptySpace1.Size = new System.Drawing.Size(39, 26);
            this.emptySpace1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpace1.Text = "emptySpace1";
            this.emptySpace1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // numberOfBotsLC
            // 
            this.numberOfBotsLC.Control = this.singleIncreaseByBotsTE;
            this.numberOfBotsLC.CustomizationFormText = "Number Of Bots:";
            this.numberOfBotsLC.Location = new System.Drawing.Point(39, 80);
            this.numberOfBotsLC.MaxSize = new System.Drawing.Size(0, 26);
            this.numberOfBotsLC.MinSize = new System.Drawing.Size(1, 26);
            this.numberOfBotsLC.Name = "numberOfBotsLC";
            this.numberOfBotsLC.Size = new System.Drawing.Size(118, 26);
            this.numberOfBotsLC.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.numberOfBotsLC.Text = "by";
            this.numberOfBotsLC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.numberOfBotsLC.TextSize = new System.Drawing.Size(12, 13);
            this.numberOfBotsLC.TextToControlDistance = 5;
            // 
            // increseSimulatedAmountLayoutControlItem
            // 
            this.increseSimulatedAmountLayoutControlItem.Control = this.increseSimulatedAmountLabelControl;
            this.increseSimulatedAmountLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.increseSimulatedAmountLayoutControlItem.Location = new System.Drawing.Point(0, 54);
            this.increseSimulatedAmountLayoutControlItem.MaxSize = new System.Drawing.Size(299, 26);
            this.increseSimulatedAmountLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            this.increseSimulatedAmountLayoutControlItem.Name = "increseSimulatedAmountLayoutControlItem";
            this.increseSimulatedAmountLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this.increseSimulatedAmountLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.increseSimulatedAmountLayoutControlItem.Text = "increseSimulatedAmountLayoutControlItem";
            this.increseSimulatedAmountLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.increseSimulatedAmountLayoutControlItem.TextToControlDistance = 0;
            this.increseSimulatedAmountLayoutControlItem.TextVisible = false;
            // 
            // hitJackpoLayoutControlItem
            // 
            this.hitJackpoLayoutControlItem.Control = this.hitJackpoLabelControl;
            this.hitJackpoLayoutControlItem.CustomizationFormText = "layoutControlItem4";
            this.hitJackpoLayoutControlItem.Location = new System.Drawing.Point(0, 106);
            this.hitJackpoLayoutControlItem.MaxSize = new System.Drawing.Size(299, 26);
            this.hitJackpoLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            this.hitJackpoLayoutControlItem.Name = "hitJackpoLayoutControlItem";
            this.hitJackpoLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this.hitJackpoLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.hitJackpoLayoutControlItem.Text = "hitJackpoLayoutControlItem";
            this.hitJackpoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.hitJackpoLayoutControlItem.TextToControlDistance = 0;
            this.hitJackpoLayoutControlItem.TextVisible = false;
            // 
            // secondsLayoutControlItem
            // 
            this.secondsLayoutControlItem.Control = this.secondsLabelControl;
            this.secondsLayoutControlItem.CustomizationFormText = "secondsLayoutControlItem";
            this.secondsLayoutControlItem.Location = new System.Drawing.Point(157, 80);
            this.secondsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            this.secondsLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            this.secondsLayoutControlItem.Name = "secondsLayoutControlItem";
            this.secondsLayoutControlItem.Size = new System.Drawing.Size(152, 26);
            this.secondsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.secondsLayoutControlItem.Text = "secondsLayoutControlItem";
            this.secondsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.secondsLayoutControlItem.TextToControlDistance = 0;
            this.secondsLayoutControlItem.TextVisible = false;
            // 
            // andLayoutControlItem
            // 
            this.andLayoutControlItem.Control = this.andLabelControl;
            this.andLayoutControlItem.CustomizationFormText = "andLayoutControlItem";
            this.andLayoutControlItem.Location = new System.Drawing.Point(163, 132);
            this.andLayoutControlItem.MaxSize = new System.Drawing.Size(22, 26);
            this.andLayoutControlItem.MinSize = new System.Drawing.Size(22, 26);
            this.andLayoutControlItem.Name = "andLayoutControlItem";
            this.andLayoutControlItem.Size = new System.Drawing.Size(22, 26);
            this.andLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.andLayoutControlItem.Text = "andLayoutControlItem";
            this.andLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.andLayoutControlItem.TextToControlDistance = 0;
            this.andLayoutControlItem.TextVisible = false;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.CustomizationFormText = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.currentAmountLC,
            this.initialAmountLC,
            this.onwerNameLC,
            this.walletLayoutControlItem,
            this.jackpotNameLC});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(333, 158);
            this.mainLayoutControlGroup.Text = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // currentAmountLC
            // 
            this.currentAmountLC.Control = this.currentAmountTE;
            this.currentAmountLC.CustomizationFormText = "layoutControlItem4";
            this.currentAmountLC.Location = new System.Drawing.Point(0, 106);
            this.currentAmountLC.Name = "currentAmountLC";
            this.currentAmountLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.currentAmountLC.Size = new System.Drawing.Size(309, 28);
            this.currentAmountLC.Text = "Current Jackpot Amount:";
            this.currentAmountLC.TextSize = new System.Drawing.Size(130, 13);
            // 
            // initialAmountLC
            // 
            this.initialAmountLC.Control = this.initialAmountTE;
            this.initialAmountLC.CustomizationFormText = "layoutControlItem3";
            this.initialAmountLC.Location = new System.Drawing.Point(0, 78);
            this.initialAmountLC.Name = "initialAmountLC";
            this.initialAmountLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.initialAmountLC.Size = new System.Drawing.Size(309, 28);
            this.initialAmountLC.Text = "Initial Amount:";
            this.initialAmountLC.TextSize = new System.Drawing.Size(130, 13);
            // 
            // onwerNameLC
            // 
            this.onwerNameLC.Control = this.onwerName;
            this.onwerNameLC.CustomizationFormText = "layoutControlItem2";
            this.onwerNameLC.Location = new System.Drawing.Point(0, 52);
            this.onwerNameLC.MaxSize = new System.Drawing.Size(323, 26);
            this.onwerNameLC.MinSize = new System.Drawing.Size(1, 26);
            this.onwerNameLC.Name = "onwerNameLC";
            this.onwerNameLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.onwerNameLC.Size = new System.Drawing.Size(309, 26);
            this.onwerNameLC.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.onwerNameLC.Text = "Owner:";
            this.onwerNameLC.TextSize = new System.Drawing.Size(130, 13);
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletLabelControl;
            this.walletLayoutControlItem.CustomizationFormText = "Wallet:";
            this.walletLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this.walletLayoutControlItem.MaxSize = new System.Drawing.Size(326, 26);
            this.walletLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.walletLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this.walletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.walletLayoutControlItem.Text = "Wallet:";
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(130, 13);
            // 
            // jackpotNameLC
            // 
            this.jackpotNameLC.Control = this.jackpotName;
            this.jackpotNameLC.CustomizationFormText = "layoutControlItem1";
            this.jackpotNameLC.Location = new System.Drawing.Point(0, 0);
            this.jackpotNameLC.MaxSize = new System.Drawing.Size(323, 26);
            this.jackpotNameLC.MinSize = new System.Drawing.Size(1, 26);
            this.jackpotNameLC.Name = "jackpotNameLC";
            this.jackpotNameLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 5);
            this.jackpotNameLC.Size = new System.Drawing.Size(309, 26);
            this.jackpotNameLC.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.jackpotNameLC.Text = "Jackpot:";
            this.jackpotNameLC.TextSize = new System.Drawing.Size(130, 13);
            // 
            // saveBtn
            // 
            this.saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveBtn.Location = new System.Drawing.Point(170, 365);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(73, 23);
            this.saveBtn.TabIndex = 1;
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.Location = new System.Drawing.Point(249, 365);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(73, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // EditJackpotInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 400);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditJackpotInfoForm";
            this.ShowIcon = false;
            this.Text = "EditJackpotInfoForm";
            this.Load += new System.EventHandler(this.EditJackpotInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maxJackpotForBotTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minJackpotForBotTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSimulatedAmountTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simulatorCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleIncreaseByBotsTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotSimulatorLG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simulatorLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSimulatedAmountLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfBotsLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.increseSimulatedAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hitJackpoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.andLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialAmountLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onwerNameLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotNameLC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutMainGroup;
        private DevExpress.XtraEditors.SimpleButton cancelBtn;
        private DevExpress.XtraEditors.SimpleButton saveBtn;
        private DevExpress.XtraEditors.TextEdit singleIncreaseByBotsTE;
        private DevExpress.XtraEditors.TextEdit currentSimulatedAmountTE;
        private DevExpress.XtraEditors.CheckEdit simulatorCheck;
        private DevExpress.XtraEditors.TextEdit currentAmountTE;
        private DevExpress.XtraEditors.TextEdit initialAmountTE;
        private DevExpress.XtraEditors.LabelControl onwerName;
        private DevExpress.XtraEditors.LabelControl jackpotName;
        private DevExpress.XtraLayout.LayoutControlItem simulatorLC;
        private DevExpress.XtraLayout.LayoutControlItem currentSimulatedAmountLC;
        private DevExpress.XtraLayout.LayoutControlItem numberOfBotsLC;
        private DevExpress.XtraEditors.TextEdit minJackpotForBotTE;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit maxJackpotForBotTE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup jackpotSimulatorLG;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace1;
        private DevExpress.XtraEditors.LabelControl hitJackpoLabelControl;
        private DevExpress.XtraEditors.LabelControl increseSimulatedAmountLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem increseSimulatedAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem hitJackpoLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl secondsLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem secondsLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl andLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem andLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl walletLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem jackpotNameLC;
        private DevExpress.XtraLayout.LayoutControlItem onwerNameLC;
        private DevExpress.XtraLayout.LayoutControlItem initialAmountLC;
        private DevExpress.XtraLayout.LayoutControlItem currentAmountLC;
        private DevExpress.XtraLayout.LayoutControlItem walletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
    }
}
