namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    partial class GameMachineGeneralControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit gameCombo;
        private DevExpress.XtraEditors.TextEdit machineNameTE;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem machineNameLC;
        private DevExpress.XtraLayout.LayoutControlItem gameLC;
        private DevExpress.XtraEditors.ComboBoxEdit gameRoomCombo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem gameRoomLC;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit coinValueTE;
        private DevExpress.XtraLayout.LayoutControlItem coinValueLC;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit customParamCheck;
        private DevExpress.XtraEditors.CheckEdit roomParamCheck;
        private DevExpress.XtraEditors.CheckEdit gameParamCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl disableMachineLabel;
        private DevExpress.XtraLayout.LayoutControlItem disableMachineLabelLC;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.disableMachineLabel = new DevExpress.XtraEditors.LabelControl();
            this.customParamCheck = new DevExpress.XtraEditors.CheckEdit();
            this.roomParamCheck = new DevExpress.XtraEditors.CheckEdit();
            this.gameParamCheck = new DevExpress.XtraEditors.CheckEdit();
            this.coinValueTE = new DevExpress.XtraEditors.TextEdit();
            this.gameRoomCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gameCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.machineNameTE = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.machineNameLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.gameLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gameRoomLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.coinValueLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.disableMachineLabelLC = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customParamCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomParamCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameParamCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValueTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameRoomCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameRoomLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValueLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disableMachineLabelLC)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.disableMachineLabel);
            this.layoutControl.Controls.Add(this.customParamCheck);
            this.layoutControl.Controls.Add(this.roomParamCheck);
            this.layoutControl.Controls.Add(this.gameParamCheck);
            this.layoutControl.Controls.Add(this.coinValueTE);
            this.layoutControl.Controls.Add(this.gameRoomCombo);
            this.layoutControl.Controls.Add(this.gameCombo);
            this.layoutControl.Controls.Add(this.machineNameTE);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(752, 300);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // disableMachineLabel
            // 
            this.disableMachineLabel.Location = new System.Drawing.Point(425, 12);
            this.disableMachineLabel.Name = "disableMachineLabel";
            this.disableMachineLabel.Size = new System.Drawing.Size(233, 13);
            this.disableMachineLabel.StyleController = this.layoutControl;
            this.disableMachineLabel.TabIndex = 12;
            this.disableMachineLabel.Text = "Disable Game Machine to change Machine Name.";
            // 
            // customParamCheck
            // 
            this.customParamCheck.Enabled = false;
            this.customParamCheck.Location = new System.Drawing.Point(12, 130);
            this.customParamCheck.Name = "customParamCheck";
            this.customParamCheck.Properties.Caption = "Use specific Game Machine parameters";
            this.customParamCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.customParamCheck.Size = new System.Drawing.Size(728, 19);
            this.customParamCheck.StyleController = this.layoutControl;
            this.customParamCheck.TabIndex = 11;
            this.customParamCheck.CheckedChanged += new System.EventHandler(this.customParamCheck_CheckedChanged);
            // 
            // roomParamCheck
            // 
            this.roomParamCheck.Enabled = false;
            this.roomParamCheck.Location = new System.Drawing.Point(12, 107);
            this.roomParamCheck.Name = "roomParamCheck";
            this.roomParamCheck.Properties.Caption = "Use Room-specific parameters";
            this.roomParamCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.roomParamCheck.Size = new System.Drawing.Size(728, 19);
            this.roomParamCheck.StyleController = this.layoutControl;
            this.roomParamCheck.TabIndex = 10;
            this.roomParamCheck.CheckedChanged += new System.EventHandler(this.roomParamCheck_CheckedChanged);
            // 
            // gameParamCheck
            // 
            this.gameParamCheck.Enabled = false;
            this.gameParamCheck.Location = new System.Drawing.Point(12, 84);
            this.gameParamCheck.Name = "gameParamCheck";
            this.gameParamCheck.Properties.Caption = "Use general Game parameters";
            this.gameParamCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.gameParamCheck.Size = new System.Drawing.Size(728, 19);
            this.gameParamCheck.StyleController = this.layoutControl;
            this.gameParamCheck.TabIndex = 9;
            this.gameParamCheck.CheckedChanged += new System.EventHandler(this.gameParamCheck_CheckedChanged);
            // 
            // coinValueTE
            // 
            this.coinValueTE.Location = new System.Drawing.Point(118, 153);
            this.coinValueTE.Name = "coinValueTE";
            this.coinValueTE.Properties.Appearance.Options.UseTextOptions = true;
            this.coinValueTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.coinValueTE.Size = new System.Drawing.Size(99, 20);
            this.coinValueTE.StyleController = this.layoutControl;
            this.coinValueTE.TabIndex = 8;
            // 
            // gameRoomCombo
            // 
            this.gameRoomCombo.Location = new System.Drawing.Point(118, 60);
            this.gameRoomCombo.Name = "gameRoomCombo";
            this.gameRoomCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gameRoomCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gameRoomCombo.Size = new System.Drawing.Size(224, 20);
            this.gameRoomCombo.StyleController = this.layoutControl;
            this.gameRoomCombo.TabIndex = 6;
            this.gameRoomCombo.SelectedIndexChanged += new System.EventHandler(this.gameRoomCombo_SelectedIndexChanged);
            // 
            // gameCombo
            // 
            this.gameCombo.Location = new System.Drawing.Point(118, 36);
            this.gameCombo.Name = "gameCombo";
            this.gameCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gameCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gameCombo.Size = new System.Drawing.Size(224, 20);
            this.gameCombo.StyleController = this.layoutControl;
            this.gameCombo.TabIndex = 5;
            this.gameCombo.SelectedIndexChanged += new System.EventHandler(this.gameCombo_SelectedIndexChanged);
            // 
            // machineNameTE
            // 
            this.machineNameTE.Location = new System.Drawing.Point(118, 12);
            this.machineNameTE.Name = "machineNameTE";
            this.machineNameTE.Size = new System.Drawing.Size(303, 20);
            this.machineNameTE.StyleController = this.layoutControl;
            this.machineNameTE.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.machineNameLC,
            this.gameLC,
            this.emptySpaceItem1,
            this.gameRoomLC,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.coinValueLC,
            this.emptySpaceItem4,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.disableMachineLabelLC});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(752, 300);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // machineNameLC
            // 
            this.machineNameLC.Control = this.machineNameTE;
            this.machineNameLC.CustomizationFormText = "Game Machine Name:";
            this.machineNameLC.Location = new System.Drawing.Point(0, 0);
            this.machineNameLC.Name = "machineNameLC";
            this.machineNameLC.Size = new System.Drawing.Size(413, 24);
            this.machineNameLC.Text = "Game Machine Name:";
            this.machineNameLC.TextSize = new System.Drawing.Size(103, 13);
            // 
            // gameLC
            // 
            this.gameLC.Control = this.gameCombo;
            this.gameLC.CustomizationFormText = "layoutControlItem1";
            this.gameLC.Location = new System.Drawing.Point(0, 24);
            this.gameLC.Name = "gameLC";
            this.gameLC.Size = new System.Drawing.Size(334, 24);
            this.gameLC.Text = "Game:";
            this.gameLC.TextSize = new System.Drawing.Size(103, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(334, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(316, 48);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // gameRoomLC
            // 
            this.gameRoomLC.Control = this.gameRoomCombo;
            this.gameRoomLC.CustomizationFormText = "layoutControlItem2";
            this.gameRoomLC.Location = new System.Drawing.Point(0, 48);
            this.gameRoomLC.Name = "gameRoomLC";
            this.gameRoomLC.Size = new System.Drawing.Size(334, 24);
            this.gameRoomLC.Text = "Game Room:";
            this.gameRoomLC.TextSize = new System.Drawing.Size(103, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(650, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(82, 72);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 165);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(732, 115);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // coinValueLC
            // 
            this.coinValueLC.Control = this.coinValueTE;
            this.coinValueLC.CustomizationFormText = "Coin Value:";
            this.coinValueLC.Location = new System.Drawing.Point(0, 141);
            this.coinValueLC.Name = "coinValueLC";
            this.coinValueLC.Size = new System.Drawing.Size(209, 24);
            this.coinValueLC.Text = "Coin Value:";
            this.coinValueLC.TextSize = new System.Drawing.Size(103, 13);
            this.coinValueLC.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(209, 141);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(523, 24);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gameParamCheck;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(732, 23);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.roomParamCheck;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(732, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.customParamCheck;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(732, 23);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // disableMachineLabelLC
            // 
            this.disableMachineLabelLC.Control = this.disableMachineLabel;
            this.disableMachineLabelLC.CustomizationFormText = "layoutControlItem4";
            this.disableMachineLabelLC.Location = new System.Drawing.Point(413, 0);
            this.disableMachineLabelLC.Name = "disableMachineLabelLC";
            this.disableMachineLabelLC.Size = new System.Drawing.Size(237, 24);
            this.disableMachineLabelLC.Text = "layoutControlItem4";
            this.disableMachineLabelLC.TextSize = new System.Drawing.Size(0, 0);
            this.disableMachineLabelLC.TextToControlDistance = 0;
            this.disableMachineLabelLC.TextVisible = false;
            // 
            // GameMachineGeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "GameMachineGeneralControl";
            this.Size = new System.Drawing.Size(752, 300);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customParamCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomParamCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameParamCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValueTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameRoomCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameRoomLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinValueLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disableMachineLabelLC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
