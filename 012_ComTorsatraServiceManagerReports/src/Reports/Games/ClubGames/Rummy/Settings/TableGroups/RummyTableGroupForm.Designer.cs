namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups {
    partial class RummyTableGroupForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.namesTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.limitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.buyInWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.stakesWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.buyInTextRangeControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls.NumericRangeControl();
            this.stakesTextRangeControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls.NumericPairControl();
            this.timeBankAutoincrementEdit = new DevExpress.XtraEditors.TextEdit();
            this.timeBankEdit = new DevExpress.XtraEditors.TextEdit();
            this.actionTimeoutSpinEdit = new DevExpress.XtraEditors.TextEdit();
            this.seatsSpinEdit = new DevExpress.XtraEditors.TextEdit();
            this.gameTypeEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.moneyTypeEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.moneyTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gameTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.seatsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeBankLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeBankAutoincrementLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stakesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stakesWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buyInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buyInWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.namesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.namesTabControl)).BeginInit();
            this.namesTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankAutoincrementEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seatsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seatsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankAutoincrementLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakesWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namesLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.namesTabControl);
            this.layoutControl.Controls.Add(this.limitTextEdit);
            this.layoutControl.Controls.Add(this.buyInWalletLabelControl);
            this.layoutControl.Controls.Add(this.stakesWalletLabelControl);
            this.layoutControl.Controls.Add(this.passwordTextEdit);
            this.layoutControl.Controls.Add(this.buyInTextRangeControl);
            this.layoutControl.Controls.Add(this.stakesTextRangeControl);
            this.layoutControl.Controls.Add(this.timeBankAutoincrementEdit);
            this.layoutControl.Controls.Add(this.timeBankEdit);
            this.layoutControl.Controls.Add(this.actionTimeoutSpinEdit);
            this.layoutControl.Controls.Add(this.seatsSpinEdit);
            this.layoutControl.Controls.Add(this.gameTypeEdit);
            this.layoutControl.Controls.Add(this.moneyTypeEdit);
            this.layoutControl.Location = new System.Drawing.Point(2, 4);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(448, 324);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // namesTabControl
            // 
            this.namesTabControl.Location = new System.Drawing.Point(12, 12);
            this.namesTabControl.Name = "namesTabControl";
            this.namesTabControl.SelectedTabPage = this.xtraTabPage1;
            this.namesTabControl.Size = new System.Drawing.Size(424, 51);
            this.namesTabControl.TabIndex = 26;
            this.namesTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(418, 26);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(418, 26);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // limitTextEdit
            // 
            this.limitTextEdit.Location = new System.Drawing.Point(197, 219);
            this.limitTextEdit.Name = "limitTextEdit";
            this.limitTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.limitTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.limitTextEdit.Size = new System.Drawing.Size(239, 20);
            this.limitTextEdit.StyleController = this.layoutControl;
            this.limitTextEdit.TabIndex = 9;
            // 
            // buyInWalletLabelControl
            // 
            this.buyInWalletLabelControl.Location = new System.Drawing.Point(376, 139);
            this.buyInWalletLabelControl.Name = "buyInWalletLabelControl";
            this.buyInWalletLabelControl.Size = new System.Drawing.Size(60, 24);
            this.buyInWalletLabelControl.StyleController = this.layoutControl;
            this.buyInWalletLabelControl.TabIndex = 5;
            this.buyInWalletLabelControl.Text = "wallet";
            // 
            // stakesWalletLabelControl
            // 
            this.stakesWalletLabelControl.Location = new System.Drawing.Point(376, 167);
            this.stakesWalletLabelControl.Name = "stakesWalletLabelControl";
            this.stakesWalletLabelControl.Size = new System.Drawing.Size(60, 24);
            this.stakesWalletLabelControl.StyleController = this.layoutControl;
            this.stakesWalletLabelControl.TabIndex = 7;
            this.stakesWalletLabelControl.Text = "wallet";
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.Location = new System.Drawing.Point(197, 115);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Size = new System.Drawing.Size(239, 20);
            this.passwordTextEdit.StyleController = this.layoutControl;
            this.passwordTextEdit.TabIndex = 3;
            // 
            // buyInTextRangeControl
            // 
            this.buyInTextRangeControl.Location = new System.Drawing.Point(197, 139);
            this.buyInTextRangeControl.Name = "buyInTextRangeControl";
            this.buyInTextRangeControl.Size = new System.Drawing.Size(175, 24);
            this.buyInTextRangeControl.TabIndex = 4;
            // 
            // stakesTextRangeControl
            // 
            this.stakesTextRangeControl.From = 0M;
            this.stakesTextRangeControl.Location = new System.Drawing.Point(197, 167);
            this.stakesTextRangeControl.Name = "stakesTextRangeControl";
            this.stakesTextRangeControl.Size = new System.Drawing.Size(175, 24);
            this.stakesTextRangeControl.TabIndex = 6;
            this.stakesTextRangeControl.To = 0M;
            // 
            // timeBankAutoincrementEdit
            // 
            this.timeBankAutoincrementEdit.Location = new System.Drawing.Point(197, 291);
            this.timeBankAutoincrementEdit.Name = "timeBankAutoincrementEdit";
            this.timeBankAutoincrementEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.timeBankAutoincrementEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeBankAutoincrementEdit.Size = new System.Drawing.Size(239, 20);
            this.timeBankAutoincrementEdit.StyleController = this.layoutControl;
            this.timeBankAutoincrementEdit.TabIndex = 12;
            // 
            // timeBankEdit
            // 
            this.timeBankEdit.Location = new System.Drawing.Point(197, 267);
            this.timeBankEdit.Name = "timeBankEdit";
            this.timeBankEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.timeBankEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeBankEdit.Size = new System.Drawing.Size(239, 20);
            this.timeBankEdit.StyleController = this.layoutControl;
            this.timeBankEdit.TabIndex = 11;
            // 
            // actionTimeoutSpinEdit
            // 
            this.actionTimeoutSpinEdit.Location = new System.Drawing.Point(197, 243);
            this.actionTimeoutSpinEdit.Name = "actionTimeoutSpinEdit";
            this.actionTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.actionTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.actionTimeoutSpinEdit.Size = new System.Drawing.Size(239, 20);
            this.actionTimeoutSpinEdit.StyleController = this.layoutControl;
            this.actionTimeoutSpinEdit.TabIndex = 10;
            // 
            // seatsSpinEdit
            // 
            this.seatsSpinEdit.Location = new System.Drawing.Point(197, 195);
            this.seatsSpinEdit.Name = "seatsSpinEdit";
            this.seatsSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.seatsSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.seatsSpinEdit.Size = new System.Drawing.Size(239, 20);
            this.seatsSpinEdit.StyleController = this.layoutControl;
            this.seatsSpinEdit.TabIndex = 8;
            // 
            // gameTypeEdit
            // 
            this.gameTypeEdit.Location = new System.Drawing.Point(197, 91);
            this.gameTypeEdit.Name = "gameTypeEdit";
            this.gameTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gameTypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gameTypeEdit.Size = new System.Drawing.Size(239, 20);
            this.gameTypeEdit.StyleController = this.layoutControl;
            this.gameTypeEdit.TabIndex = 1;
            // 
            // moneyTypeEdit
            // 
            this.moneyTypeEdit.Location = new System.Drawing.Point(197, 67);
            this.moneyTypeEdit.Name = "moneyTypeEdit";
            this.moneyTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.moneyTypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.moneyTypeEdit.Size = new System.Drawing.Size(239, 20);
            this.moneyTypeEdit.StyleController = this.layoutControl;
            this.moneyTypeEdit.TabIndex = 0;
            this.moneyTypeEdit.SelectedValueChanged += new System.EventHandler(this.moneyTypeEdit_SelectedValueChanged);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.moneyTypeLayoutControlItem,
            this.gameTypeLayoutControlItem,
            this.seatsLayoutControlItem,
            this.actionTimeoutLayoutControlItem,
            this.timeBankLayoutControlItem,
            this.timeBankAutoincrementLayoutControlItem,
            this.stakesLayoutControlItem,
            this.passwordLayoutControlItem,
            this.stakesWalletLayoutControlItem,
            this.buyInLayoutControlItem,
            this.buyInWalletLayoutControlItem,
            this.layoutControlItem1,
            this.namesLayoutControlItem});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.ShowInCustomizationForm = false;
            this.layoutControlGroup.Size = new System.Drawing.Size(448, 324);
            this.layoutControlGroup.TextVisible = false;
            // 
            // moneyTypeLayoutControlItem
            // 
            this.moneyTypeLayoutControlItem.Control = this.moneyTypeEdit;
            this.moneyTypeLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.moneyTypeLayoutControlItem.Location = new System.Drawing.Point(0, 55);
            this.moneyTypeLayoutControlItem.Name = "moneyTypeLayoutControlItem";
            this.moneyTypeLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.moneyTypeLayoutControlItem.Text = "Currency";
            this.moneyTypeLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // gameTypeLayoutControlItem
            // 
            this.gameTypeLayoutControlItem.Control = this.gameTypeEdit;
            this.gameTypeLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.gameTypeLayoutControlItem.Location = new System.Drawing.Point(0, 79);
            this.gameTypeLayoutControlItem.Name = "gameTypeLayoutControlItem";
            this.gameTypeLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.gameTypeLayoutControlItem.Text = "Game";
            this.gameTypeLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // seatsLayoutControlItem
            // 
            this.seatsLayoutControlItem.Control = this.seatsSpinEdit;
            this.seatsLayoutControlItem.CustomizationFormText = "Seats";
            this.seatsLayoutControlItem.Location = new System.Drawing.Point(0, 183);
            this.seatsLayoutControlItem.Name = "seatsLayoutControlItem";
            this.seatsLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.seatsLayoutControlItem.Text = "Seats";
            this.seatsLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // actionTimeoutLayoutControlItem
            // 
            this.actionTimeoutLayoutControlItem.Control = this.actionTimeoutSpinEdit;
            this.actionTimeoutLayoutControlItem.CustomizationFormText = "Action Timeout, sec";
            this.actionTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 231);
            this.actionTimeoutLayoutControlItem.Name = "actionTimeoutLayoutControlItem";
            this.actionTimeoutLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.actionTimeoutLayoutControlItem.Text = "Action Timeout, sec";
            this.actionTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // timeBankLayoutControlItem
            // 
            this.timeBankLayoutControlItem.Control = this.timeBankEdit;
            this.timeBankLayoutControlItem.CustomizationFormText = "Time Bank, sec";
            this.timeBankLayoutControlItem.Location = new System.Drawing.Point(0, 255);
            this.timeBankLayoutControlItem.Name = "timeBankLayoutControlItem";
            this.timeBankLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.timeBankLayoutControlItem.Text = "Time Bank, sec";
            this.timeBankLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // timeBankAutoincrementLayoutControlItem
            // 
            this.timeBankAutoincrementLayoutControlItem.Control = this.timeBankAutoincrementEdit;
            this.timeBankAutoincrementLayoutControlItem.CustomizationFormText = "Time Bank autoincrement amount, sec";
            this.timeBankAutoincrementLayoutControlItem.Location = new System.Drawing.Point(0, 279);
            this.timeBankAutoincrementLayoutControlItem.Name = "timeBankAutoincrementLayoutControlItem";
            this.timeBankAutoincrementLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.timeBankAutoincrementLayoutControlItem.Text = "Time Bank autoincrement amount, sec";
            this.timeBankAutoincrementLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // stakesLayoutControlItem
            // 
            this.stakesLayoutControlItem.Control = this.stakesTextRangeControl;
            this.stakesLayoutControlItem.CustomizationFormText = "Stakes";
            this.stakesLayoutControlItem.Location = new System.Drawing.Point(0, 155);
            this.stakesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            this.stakesLayoutControlItem.MinSize = new System.Drawing.Size(290, 28);
            this.stakesLayoutControlItem.Name = "stakesLayoutControlItem";
            this.stakesLayoutControlItem.Size = new System.Drawing.Size(364, 28);
            this.stakesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.stakesLayoutControlItem.Text = "Stake + Fee";
            this.stakesLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // passwordLayoutControlItem
            // 
            this.passwordLayoutControlItem.Control = this.passwordTextEdit;
            this.passwordLayoutControlItem.CustomizationFormText = "Password";
            this.passwordLayoutControlItem.Location = new System.Drawing.Point(0, 103);
            this.passwordLayoutControlItem.Name = "passwordLayoutControlItem";
            this.passwordLayoutControlItem.Size = new System.Drawing.Size(428, 24);
            this.passwordLayoutControlItem.Text = "Password";
            this.passwordLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // stakesWalletLayoutControlItem
            // 
            this.stakesWalletLayoutControlItem.Control = this.stakesWalletLabelControl;
            this.stakesWalletLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.stakesWalletLayoutControlItem.Location = new System.Drawing.Point(364, 155);
            this.stakesWalletLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            this.stakesWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 28);
            this.stakesWalletLayoutControlItem.Name = "stakesWalletLayoutControlItem";
            this.stakesWalletLayoutControlItem.Size = new System.Drawing.Size(64, 28);
            this.stakesWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.stakesWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.stakesWalletLayoutControlItem.TextVisible = false;
            // 
            // buyInLayoutControlItem
            // 
            this.buyInLayoutControlItem.Control = this.buyInTextRangeControl;
            this.buyInLayoutControlItem.CustomizationFormText = "BuyIn";
            this.buyInLayoutControlItem.Location = new System.Drawing.Point(0, 127);
            this.buyInLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            this.buyInLayoutControlItem.MinSize = new System.Drawing.Size(10, 28);
            this.buyInLayoutControlItem.Name = "buyInLayoutControlItem";
            this.buyInLayoutControlItem.Size = new System.Drawing.Size(364, 28);
            this.buyInLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buyInLayoutControlItem.Text = "BuyIn";
            this.buyInLayoutControlItem.TextSize = new System.Drawing.Size(182, 13);
            // 
            // buyInWalletLayoutControlItem
            // 
            this.buyInWalletLayoutControlItem.Control = this.buyInWalletLabelControl;
            this.buyInWalletLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.buyInWalletLayoutControlItem.Location = new System.Drawing.Point(364, 127);
            this.buyInWalletLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            this.buyInWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 28);
            this.buyInWalletLayoutControlItem.Name = "buyInWalletLayoutControlItem";
            this.buyInWalletLayoutControlItem.Size = new System.Drawing.Size(64, 28);
            this.buyInWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buyInWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.buyInWalletLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.limitTextEdit;
            this.layoutControlItem1.CustomizationFormText = "Limit";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 207);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem1.Text = "Limit";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(182, 13);
            // 
            // namesLayoutControlItem
            // 
            this.namesLayoutControlItem.Control = this.namesTabControl;
            this.namesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.namesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 55);
            this.namesLayoutControlItem.MinSize = new System.Drawing.Size(289, 55);
            this.namesLayoutControlItem.Name = "namesLayoutControlItem";
            this.namesLayoutControlItem.Size = new System.Drawing.Size(428, 55);
            this.namesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.namesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.namesLayoutControlItem.TextVisible = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(365, 331);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(284, 331);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // RummyTableGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 363);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.layoutControl);
            this.MaximizeBox = false;
            this.Name = "RummyTableGroupForm";
            this.ShowIcon = false;
            this.Text = "RummyTableGroupForm";
            this.Load += new System.EventHandler(this.RummyTableGroupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.namesTabControl)).EndInit();
            this.namesTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.limitTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankAutoincrementEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seatsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seatsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBankAutoincrementLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakesWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namesLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl buyInWalletLabelControl;
        private DevExpress.XtraEditors.LabelControl stakesWalletLabelControl;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private UIComponents.UserGUI.RangeControls.NumericRangeControl buyInTextRangeControl;
        private UIComponents.UserGUI.RangeControls.NumericPairControl stakesTextRangeControl;
        private DevExpress.XtraEditors.TextEdit timeBankAutoincrementEdit;
        private DevExpress.XtraEditors.TextEdit timeBankEdit;
        private DevExpress.XtraEditors.TextEdit actionTimeoutSpinEdit;
        private DevExpress.XtraEditors.TextEdit seatsSpinEdit;
        private DevExpress.XtraEditors.ComboBoxEdit gameTypeEdit;
        private DevExpress.XtraEditors.ComboBoxEdit moneyTypeEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem moneyTypeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem gameTypeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem seatsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem actionTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem timeBankLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem timeBankAutoincrementLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem stakesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem buyInLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem passwordLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem stakesWalletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem buyInWalletLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.TextEdit limitTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTab.XtraTabControl namesTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControlItem namesLayoutControlItem;
    }
}
