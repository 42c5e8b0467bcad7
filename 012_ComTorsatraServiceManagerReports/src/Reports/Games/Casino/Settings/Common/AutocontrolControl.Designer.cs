namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    partial class AutocontrolControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.aoutoControlLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.walletLabel = new DevExpress.XtraEditors.LabelControl();
            this.bankReservedAmountLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoControlEdit = new DevExpress.XtraEditors.CheckEdit();
            this.bankAmountEdit = new DevExpress.XtraEditors.TextEdit();
            this.autoControLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.bankAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bankReservedAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comfortablePlayLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.chainMaxLengthEdit = new DevExpress.XtraEditors.TextEdit();
            this.playEdit = new DevExpress.XtraEditors.CheckEdit();
            this.comfortablePlayLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.playLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.chainMaxLengthLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.comfortableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.aoutoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.aoutoControlLayoutControl)).BeginInit();
            this.aoutoControlLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoControlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoControLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankReservedAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortablePlayLayoutControl)).BeginInit();
            this.comfortablePlayLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chainMaxLengthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortablePlayLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chainMaxLengthLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aoutoLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // aoutoControlLayoutControl
            // 
            this.aoutoControlLayoutControl.AllowCustomization = false;
            this.aoutoControlLayoutControl.Controls.Add(this.walletLabel);
            this.aoutoControlLayoutControl.Controls.Add(this.bankReservedAmountLabel);
            this.aoutoControlLayoutControl.Controls.Add(this.autoControlEdit);
            this.aoutoControlLayoutControl.Controls.Add(this.bankAmountEdit);
            this.aoutoControlLayoutControl.Location = new System.Drawing.Point(2, 2);
            this.aoutoControlLayoutControl.Name = "aoutoControlLayoutControl";
            this.aoutoControlLayoutControl.Root = this.autoControLayoutControlGroup;
            this.aoutoControlLayoutControl.Size = new System.Drawing.Size(280, 184);
            this.aoutoControlLayoutControl.TabIndex = 0;
            this.aoutoControlLayoutControl.Text = "layoutControl1";
            // 
            // walletLabel
            // 
            this.walletLabel.Location = new System.Drawing.Point(214, 74);
            this.walletLabel.Name = "walletLabel";
            this.walletLabel.Size = new System.Drawing.Size(58, 20);
            this.walletLabel.StyleController = this.aoutoControlLayoutControl;
            this.walletLabel.TabIndex = 4;
            this.walletLabel.Text = "wallet";
            // 
            // bankReservedAmountLabel
            // 
            this.bankReservedAmountLabel.Location = new System.Drawing.Point(153, 98);
            this.bankReservedAmountLabel.Name = "bankReservedAmountLabel";
            this.bankReservedAmountLabel.Size = new System.Drawing.Size(119, 13);
            this.bankReservedAmountLabel.StyleController = this.aoutoControlLayoutControl;
            this.bankReservedAmountLabel.TabIndex = 3;
            // 
            // autoControlEdit
            // 
            this.autoControlEdit.Location = new System.Drawing.Point(153, 27);
            this.autoControlEdit.Name = "autoControlEdit";
            this.autoControlEdit.Properties.Caption = "";
            this.autoControlEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoControlEdit.Size = new System.Drawing.Size(119, 19);
            this.autoControlEdit.StyleController = this.aoutoControlLayoutControl;
            this.autoControlEdit.TabIndex = 0;
            this.autoControlEdit.CheckedChanged += new System.EventHandler(this.autoControlEdit_CheckedChanged);
            // 
            // bankAmountEdit
            // 
            this.bankAmountEdit.Location = new System.Drawing.Point(153, 74);
            this.bankAmountEdit.Name = "bankAmountEdit";
            this.bankAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bankAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bankAmountEdit.Size = new System.Drawing.Size(57, 20);
            this.bankAmountEdit.StyleController = this.aoutoControlLayoutControl;
            this.bankAmountEdit.TabIndex = 2;
            // 
            // autoControLayoutControlGroup
            // 
            this.autoControLayoutControlGroup.CustomizationFormText = "Autocontrol Settings";
            this.autoControLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.bankAmountLayoutControlItem,
            this.autoControlLayoutControlItem,
            this.bankReservedAmountLayoutControlItem,
            this.walletLayoutControlItem});
            this.autoControLayoutControlGroup.Location = new System.Drawing.Point(-1, 0);
            this.autoControLayoutControlGroup.Name = "aoutoControLayoutControlGroup";
            this.autoControLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.autoControLayoutControlGroup.ShowInCustomizationForm = false;
            this.autoControLayoutControlGroup.Size = new System.Drawing.Size(280, 184);
            this.autoControLayoutControlGroup.Text = "Autocontrol Settings";
            // 
            // bankAmountLayoutControlItem
            // 
            this.bankAmountLayoutControlItem.Control = this.bankAmountEdit;
            this.bankAmountLayoutControlItem.CustomizationFormText = "Game Bank Amount";
            this.bankAmountLayoutControlItem.Location = new System.Drawing.Point(0, 47);
            this.bankAmountLayoutControlItem.Name = "bankAmountLayoutControlItem";
            this.bankAmountLayoutControlItem.Size = new System.Drawing.Size(206, 24);
            this.bankAmountLayoutControlItem.Text = "Game Bank Available Amount";
            this.bankAmountLayoutControlItem.TextSize = new System.Drawing.Size(142, 13);
            // 
            // autoControlLayoutControlItem
            // 
            this.autoControlLayoutControlItem.Control = this.autoControlEdit;
            this.autoControlLayoutControlItem.CustomizationFormText = "AutoControl";
            this.autoControlLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.autoControlLayoutControlItem.Name = "autoControlLayoutControlItem";
            this.autoControlLayoutControlItem.Size = new System.Drawing.Size(268, 23);
            this.autoControlLayoutControlItem.Text = "AutoControl";
            this.autoControlLayoutControlItem.TextSize = new System.Drawing.Size(142, 13);
            // 
            // bankReservedAmountLayoutControlItem
            // 
            this.bankReservedAmountLayoutControlItem.Control = this.bankReservedAmountLabel;
            this.bankReservedAmountLayoutControlItem.CustomizationFormText = "Game Bank Reserved Amount";
            this.bankReservedAmountLayoutControlItem.Location = new System.Drawing.Point(0, 71);
            this.bankReservedAmountLayoutControlItem.Name = "bankReservedAmountLayoutControlItem";
            this.bankReservedAmountLayoutControlItem.Size = new System.Drawing.Size(268, 82);
            this.bankReservedAmountLayoutControlItem.Text = "Game Bank Reserved Amount";
            this.bankReservedAmountLayoutControlItem.TextSize = new System.Drawing.Size(142, 13);
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletLabel;
            this.walletLayoutControlItem.CustomizationFormText = "walletLayoutControlItem";
            this.walletLayoutControlItem.Location = new System.Drawing.Point(206, 47);
            this.walletLayoutControlItem.MaxSize = new System.Drawing.Size(62, 24);
            this.walletLayoutControlItem.MinSize = new System.Drawing.Size(62, 24);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Size = new System.Drawing.Size(62, 24);
            this.walletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.walletLayoutControlItem.Text = "walletLayoutControlItem";
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.walletLayoutControlItem.TextToControlDistance = 0;
            this.walletLayoutControlItem.TextVisible = false;
            // 
            // comfortablePlayLayoutControl
            // 
            this.comfortablePlayLayoutControl.AllowCustomization = false;
            this.comfortablePlayLayoutControl.Controls.Add(this.chainMaxLengthEdit);
            this.comfortablePlayLayoutControl.Controls.Add(this.playEdit);
            this.comfortablePlayLayoutControl.Location = new System.Drawing.Point(286, 2);
            this.comfortablePlayLayoutControl.Name = "comfortablePlayLayoutControl";
            this.comfortablePlayLayoutControl.Root = this.comfortablePlayLayoutControlGroup;
            this.comfortablePlayLayoutControl.Size = new System.Drawing.Size(282, 184);
            this.comfortablePlayLayoutControl.TabIndex = 1;
            // 
            // chainMaxLengthEdit
            // 
            this.chainMaxLengthEdit.Location = new System.Drawing.Point(130, 50);
            this.chainMaxLengthEdit.Name = "chainMaxLengthEdit";
            this.chainMaxLengthEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.chainMaxLengthEdit.Size = new System.Drawing.Size(70, 20);
            this.chainMaxLengthEdit.StyleController = this.comfortablePlayLayoutControl;
            this.chainMaxLengthEdit.TabIndex = 1;
            // 
            // playEdit
            // 
            this.playEdit.Location = new System.Drawing.Point(130, 27);
            this.playEdit.Name = "playEdit";
            this.playEdit.Properties.Caption = "";
            this.playEdit.Size = new System.Drawing.Size(70, 19);
            this.playEdit.StyleController = this.comfortablePlayLayoutControl;
            this.playEdit.TabIndex = 0;
            this.playEdit.CheckedChanged += new System.EventHandler(this.playEdit_CheckedChanged);
            // 
            // comfortablePlayLayoutControlGroup
            // 
            this.comfortablePlayLayoutControlGroup.CustomizationFormText = "Comfortable Play Settings";
            this.comfortablePlayLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.playLayoutControlItem,
            this.chainMaxLengthLayoutControlItem,
            this.emptySpaceItem2});
            this.comfortablePlayLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.comfortablePlayLayoutControlGroup.Name = "comfortablePlayLayoutControlGroup";
            this.comfortablePlayLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.comfortablePlayLayoutControlGroup.Size = new System.Drawing.Size(282, 184);
            this.comfortablePlayLayoutControlGroup.Text = "Comfortable Play Settings";
            // 
            // playLayoutControlItem
            // 
            this.playLayoutControlItem.Control = this.playEdit;
            this.playLayoutControlItem.CustomizationFormText = "Comfortable Play";
            this.playLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.playLayoutControlItem.Name = "playLayoutControlItem";
            this.playLayoutControlItem.Size = new System.Drawing.Size(196, 23);
            this.playLayoutControlItem.Text = "Comfortable Play";
            this.playLayoutControlItem.TextSize = new System.Drawing.Size(119, 13);
            // 
            // chainMaxLengthLayoutControlItem
            // 
            this.chainMaxLengthLayoutControlItem.Control = this.chainMaxLengthEdit;
            this.chainMaxLengthLayoutControlItem.CustomizationFormText = "Losing Chain Max Length";
            this.chainMaxLengthLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this.chainMaxLengthLayoutControlItem.Name = "chainMaxLengthLayoutControlItem";
            this.chainMaxLengthLayoutControlItem.Size = new System.Drawing.Size(196, 130);
            this.chainMaxLengthLayoutControlItem.Text = "Losing Chain Max Length";
            this.chainMaxLengthLayoutControlItem.TextSize = new System.Drawing.Size(119, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(196, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(74, 153);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.aoutoControlLayoutControl);
            this.layoutControl.Controls.Add(this.comfortablePlayLayoutControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(570, 188);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = "layoutControl1";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.comfortableLayoutControlItem,
            this.aoutoLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.ShowInCustomizationForm = false;
            this.layoutControlGroup.Size = new System.Drawing.Size(570, 188);
            this.layoutControlGroup.Text = "layoutControlGroup";
            this.layoutControlGroup.TextVisible = false;
            // 
            // comfortableLayoutControlItem
            // 
            this.comfortableLayoutControlItem.Control = this.comfortablePlayLayoutControl;
            this.comfortableLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.comfortableLayoutControlItem.Location = new System.Drawing.Point(284, 0);
            this.comfortableLayoutControlItem.Name = "comfortableLayoutControlItem";
            this.comfortableLayoutControlItem.Size = new System.Drawing.Size(286, 188);
            this.comfortableLayoutControlItem.Text = "comfortableLayoutControlItem";
            this.comfortableLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.comfortableLayoutControlItem.TextToControlDistance = 0;
            this.comfortableLayoutControlItem.TextVisible = false;
            // 
            // aoutoLayoutControlItem
            // 
            this.aoutoLayoutControlItem.Control = this.aoutoControlLayoutControl;
            this.aoutoLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.aoutoLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.aoutoLayoutControlItem.Name = "aoutoLayoutControlItem";
            this.aoutoLayoutControlItem.Size = new System.Drawing.Size(284, 188);
            this.aoutoLayoutControlItem.Text = "AutoControl";
            this.aoutoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.aoutoLayoutControlItem.TextToControlDistance = 0;
            this.aoutoLayoutControlItem.TextVisible = false;
            // 
            // AutocontrolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "AutocontrolControl";
            this.Size = new System.Drawing.Size(570, 188);
            ((System.ComponentModel.ISupportInitialize)(this.aoutoControlLayoutControl)).EndInit();
            this.aoutoControlLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoControlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoControLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankReservedAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortablePlayLayoutControl)).EndInit();
            this.comfortablePlayLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chainMaxLengthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortablePlayLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chainMaxLengthLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comfortableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aoutoLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl aoutoControlLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup autoControLayoutControlGroup;
        private DevExpress.XtraEditors.CheckEdit autoControlEdit;
        private DevExpress.XtraEditors.TextEdit bankAmountEdit;
        private DevExpress.XtraLayout.LayoutControlItem bankAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem autoControlLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl comfortablePlayLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup comfortablePlayLayoutControlGroup;
        private DevExpress.XtraEditors.TextEdit chainMaxLengthEdit;
        private DevExpress.XtraEditors.CheckEdit playEdit;
        private DevExpress.XtraLayout.LayoutControlItem playLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem chainMaxLengthLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl bankReservedAmountLabel;
        private DevExpress.XtraLayout.LayoutControlItem bankReservedAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem comfortableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem aoutoLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl walletLabel;
        private DevExpress.XtraLayout.LayoutControlItem walletLayoutControlItem;
    }
}
