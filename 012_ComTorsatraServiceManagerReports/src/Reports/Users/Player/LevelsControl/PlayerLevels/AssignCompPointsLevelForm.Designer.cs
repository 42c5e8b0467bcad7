namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    partial class AssignCompPointsLevelForm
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.newLevelLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.reasonMemo = new DevExpress.XtraEditors.MemoEdit();
            this.warningPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.currentLevelLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.levelsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.playersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.reasonMemoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.currentLevelLabelControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playersLabelControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.levelsComboBoxEditLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.warningPictureEditLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.newLevelLabelControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.viewEmailTemplateButton = new DevExpress.XtraEditors.SimpleButton();
            this.sendNotificationCheck = new DevExpress.XtraEditors.CheckEdit();
            this.helpHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reasonMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonMemoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLevelLabelControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersLabelControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelsComboBoxEditLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEditLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newLevelLabelControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendNotificationCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.newLevelLabelControl);
            this.layoutControl.Controls.Add(this.reasonMemo);
            this.layoutControl.Controls.Add(this.warningPictureEdit);
            this.layoutControl.Controls.Add(this.currentLevelLabelControl);
            this.layoutControl.Controls.Add(this.levelsComboBoxEdit);
            this.layoutControl.Controls.Add(this.playersLabelControl);
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(454, 349, 830, 621);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(363, 211);
            this.layoutControl.TabIndex = 14;
            this.layoutControl.Text = "layoutControl1";
            // 
            // newLevelLabelControl
            // 
            this.newLevelLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newLevelLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.newLevelLabelControl.Location = new System.Drawing.Point(12, 36);
            this.newLevelLabelControl.Name = "newLevelLabelControl";
            this.newLevelLabelControl.Size = new System.Drawing.Size(50, 20);
            this.newLevelLabelControl.StyleController = this.layoutControl;
            this.newLevelLabelControl.TabIndex = 15;
            this.newLevelLabelControl.Text = "New level:";
            this.newLevelLabelControl.UseMnemonic = false;
            // 
            // reasonMemo
            // 
            this.reasonMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reasonMemo.EditValue = "";
            this.reasonMemo.Location = new System.Drawing.Point(12, 105);
            this.reasonMemo.Name = "reasonMemo";
            this.reasonMemo.Properties.NullText = "enter reason";
            this.reasonMemo.Size = new System.Drawing.Size(339, 94);
            this.reasonMemo.StyleController = this.layoutControl;
            this.reasonMemo.TabIndex = 7;
            // 
            // warningPictureEdit
            // 
            this.warningPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.warning;
            this.warningPictureEdit.Location = new System.Drawing.Point(66, 36);
            this.warningPictureEdit.Name = "warningPictureEdit";
            this.warningPictureEdit.Properties.AllowFocused = false;
            this.warningPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.warningPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.warningPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.warningPictureEdit.Properties.ReadOnly = true;
            this.warningPictureEdit.Properties.ShowMenu = false;
            this.warningPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.warningPictureEdit.StyleController = this.layoutControl;
            this.warningPictureEdit.TabIndex = 12;
            this.warningPictureEdit.ToolTip = "Earned CP will not be affected. If needed use Import operations to manage earned" +
    " CP." +
    "Click to open help page";
            this.warningPictureEdit.Click += new System.EventHandler(this.warningPictureEdit_Click);
            // 
            // currentLevelLabelControl
            // 
            this.currentLevelLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.currentLevelLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.currentLevelLabelControl.Location = new System.Drawing.Point(89, 60);
            this.currentLevelLabelControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.currentLevelLabelControl.Name = "currentLevelLabelControl";
            this.currentLevelLabelControl.Size = new System.Drawing.Size(262, 20);
            this.currentLevelLabelControl.StyleController = this.layoutControl;
            this.currentLevelLabelControl.TabIndex = 5;
            this.currentLevelLabelControl.Text = "currentLevel\r\n";
            // 
            // levelsComboBoxEdit
            // 
            this.levelsComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.levelsComboBoxEdit.Location = new System.Drawing.Point(88, 36);
            this.levelsComboBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            this.levelsComboBoxEdit.Name = "levelsComboBoxEdit";
            this.levelsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.levelsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.levelsComboBoxEdit.Size = new System.Drawing.Size(132, 20);
            this.levelsComboBoxEdit.StyleController = this.layoutControl;
            this.levelsComboBoxEdit.TabIndex = 1;
            this.levelsComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.levelsComboBoxEdit_SelectedValueChanged);
            // 
            // playersLabelControl
            // 
            this.playersLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playersLabelControl.Appearance.Options.UseFont = true;
            this.playersLabelControl.Location = new System.Drawing.Point(84, 12);
            this.playersLabelControl.Name = "playersLabelControl";
            this.playersLabelControl.Size = new System.Drawing.Size(267, 20);
            this.playersLabelControl.StyleController = this.layoutControl;
            this.playersLabelControl.TabIndex = 3;
            this.playersLabelControl.Text = "players";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.reasonMemoLayoutControlItem,
            this.currentLevelLabelControlLayoutControlItem,
            this.playersLabelControlLayoutControlItem,
            this.levelsComboBoxEditLayoutControlItem,
            this.warningPictureEditLayoutControlItem,
            this.newLevelLabelControlLayoutControlItem,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(363, 211);
            this.Root.TextVisible = false;
            // 
            // reasonMemoLayoutControlItem
            // 
            this.reasonMemoLayoutControlItem.Control = this.reasonMemo;
            this.reasonMemoLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.reasonMemoLayoutControlItem.MinSize = new System.Drawing.Size(53, 43);
            this.reasonMemoLayoutControlItem.Name = "reasonMemoLayoutControlItem";
            this.reasonMemoLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this.reasonMemoLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this.reasonMemoLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.reasonMemoLayoutControlItem.Size = new System.Drawing.Size(343, 119);
            this.reasonMemoLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.reasonMemoLayoutControlItem.Text = "Comment:";
            this.reasonMemoLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithControl;
            this.reasonMemoLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.reasonMemoLayoutControlItem.TextSize = new System.Drawing.Size(49, 13);
            this.reasonMemoLayoutControlItem.TextToControlDistance = 5;
            // 
            // currentLevelLabelControlLayoutControlItem
            // 
            this.currentLevelLabelControlLayoutControlItem.Control = this.currentLevelLabelControl;
            this.currentLevelLabelControlLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.currentLevelLabelControlLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.currentLevelLabelControlLayoutControlItem.Name = "currentLevelLabelControlLayoutControlItem";
            this.currentLevelLabelControlLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this.currentLevelLabelControlLayoutControlItem.Size = new System.Drawing.Size(343, 24);
            this.currentLevelLabelControlLayoutControlItem.Text = "Current level:";
            this.currentLevelLabelControlLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithControl;
            this.currentLevelLabelControlLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.currentLevelLabelControlLayoutControlItem.TextSize = new System.Drawing.Size(66, 13);
            this.currentLevelLabelControlLayoutControlItem.TextToControlDistance = 11;
            // 
            // playersLabelControlLayoutControlItem
            // 
            this.playersLabelControlLayoutControlItem.Control = this.playersLabelControl;
            this.playersLabelControlLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.playersLabelControlLayoutControlItem.MaxSize = new System.Drawing.Size(343, 24);
            this.playersLabelControlLayoutControlItem.MinSize = new System.Drawing.Size(343, 24);
            this.playersLabelControlLayoutControlItem.Name = "playersLabelControlLayoutControlItem";
            this.playersLabelControlLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this.playersLabelControlLayoutControlItem.Size = new System.Drawing.Size(343, 24);
            this.playersLabelControlLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.playersLabelControlLayoutControlItem.Text = "Assign level to";
            this.playersLabelControlLayoutControlItem.TextSize = new System.Drawing.Size(69, 13);
            // 
            // levelsComboBoxEditLayoutControlItem
            // 
            this.levelsComboBoxEditLayoutControlItem.Control = this.levelsComboBoxEdit;
            this.levelsComboBoxEditLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.levelsComboBoxEditLayoutControlItem.Location = new System.Drawing.Point(78, 24);
            this.levelsComboBoxEditLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            this.levelsComboBoxEditLayoutControlItem.MinSize = new System.Drawing.Size(50, 24);
            this.levelsComboBoxEditLayoutControlItem.Name = "levelsComboBoxEditLayoutControlItem";
            this.levelsComboBoxEditLayoutControlItem.OptionsPrint.AppearanceItemCaption.Options.UseImage = true;
            this.levelsComboBoxEditLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this.levelsComboBoxEditLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this.levelsComboBoxEditLayoutControlItem.Size = new System.Drawing.Size(132, 24);
            this.levelsComboBoxEditLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.levelsComboBoxEditLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.levelsComboBoxEditLayoutControlItem.TextVisible = false;
            // 
            // warningPictureEditLayoutControlItem
            // 
            this.warningPictureEditLayoutControlItem.Control = this.warningPictureEdit;
            this.warningPictureEditLayoutControlItem.Location = new System.Drawing.Point(54, 24);
            this.warningPictureEditLayoutControlItem.MaxSize = new System.Drawing.Size(24, 24);
            this.warningPictureEditLayoutControlItem.MinSize = new System.Drawing.Size(24, 24);
            this.warningPictureEditLayoutControlItem.Name = "warningPictureEditLayoutControlItem";
            this.warningPictureEditLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this.warningPictureEditLayoutControlItem.Size = new System.Drawing.Size(24, 24);
            this.warningPictureEditLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.warningPictureEditLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.warningPictureEditLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.warningPictureEditLayoutControlItem.TextVisible = false;
            this.warningPictureEditLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // newLevelLabelControlLayoutControlItem
            // 
            this.newLevelLabelControlLayoutControlItem.Control = this.newLevelLabelControl;
            this.newLevelLabelControlLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newLevelLabelControlLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.newLevelLabelControlLayoutControlItem.MaxSize = new System.Drawing.Size(54, 24);
            this.newLevelLabelControlLayoutControlItem.MinSize = new System.Drawing.Size(54, 24);
            this.newLevelLabelControlLayoutControlItem.Name = "newLevelLabelControlLayoutControlItem";
            this.newLevelLabelControlLayoutControlItem.Size = new System.Drawing.Size(54, 24);
            this.newLevelLabelControlLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.newLevelLabelControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.newLevelLabelControlLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(210, 24);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(133, 24);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(133, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(133, 24);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // viewEmailTemplateButton
            // 
            this.viewEmailTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viewEmailTemplateButton.Location = new System.Drawing.Point(129, 213);
            this.viewEmailTemplateButton.Name = "viewEmailTemplateButton";
            this.viewEmailTemplateButton.Size = new System.Drawing.Size(105, 23);
            this.viewEmailTemplateButton.TabIndex = 13;
            this.viewEmailTemplateButton.Text = "View email template";
            this.viewEmailTemplateButton.Click += new System.EventHandler(this.viewEmailTemplateButton_Click);
            // 
            // sendNotificationCheck
            // 
            this.sendNotificationCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sendNotificationCheck.Location = new System.Drawing.Point(11, 215);
            this.sendNotificationCheck.Name = "sendNotificationCheck";
            this.sendNotificationCheck.Properties.Caption = "Send notification";
            this.sendNotificationCheck.Size = new System.Drawing.Size(100, 19);
            this.sendNotificationCheck.TabIndex = 8;
            // 
            // helpHyperlinkLabelControl
            // 
            this.helpHyperlinkLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpHyperlinkLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            this.helpHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpHyperlinkLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.helpHyperlinkLabelControl.Location = new System.Drawing.Point(9, 259);
            this.helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            this.helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
            this.helpHyperlinkLabelControl.TabIndex = 11;
            this.helpHyperlinkLabelControl.Text = "Help";
            this.helpHyperlinkLabelControl.Click += new System.EventHandler(this.helpHyperlinkLabelControl_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(170, 257);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(88, 22);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Assign";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(266, 257);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(89, 22);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // AssignCompPointsLevelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 290);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.helpHyperlinkLabelControl);
            this.Controls.Add(this.viewEmailTemplateButton);
            this.Controls.Add(this.sendNotificationCheck);
            this.MaximizeBox = false;
            this.Name = "AssignCompPointsLevelForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Assign level";
            this.Load += new System.EventHandler(this.PlayerVIPLevelAssignForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reasonMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonMemoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLevelLabelControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersLabelControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelsComboBoxEditLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEditLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newLevelLabelControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendNotificationCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.ComboBoxEdit levelsComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.MemoEdit reasonMemo;
        private DevExpress.XtraEditors.CheckEdit sendNotificationCheck;
        private DevExpress.XtraEditors.LabelControl playersLabelControl;
        private DevExpress.XtraEditors.LabelControl currentLevelLabelControl;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpHyperlinkLabelControl;
        private DevExpress.XtraEditors.PictureEdit warningPictureEdit;
        private DevExpress.XtraEditors.SimpleButton viewEmailTemplateButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem playersLabelControlLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem currentLevelLabelControlLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem reasonMemoLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem warningPictureEditLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem levelsComboBoxEditLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl newLevelLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem newLevelLabelControlLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
