namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
    partial class UploadCSVFileForm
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions imageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.fileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.faceLabel = new DevExpress.XtraEditors.LabelControl();
            this.facePanel = new DevExpress.XtraEditors.PanelControl();
            this.infoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uploadPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.textLabel = new DevExpress.XtraEditors.LabelControl();
            this.viewHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.infoPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.helpHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fileButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facePanel)).BeginInit();
            this.facePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uploadPanelControl)).BeginInit();
            this.uploadPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fileButtonEdit
            // 
            this.fileButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fileButtonEdit.Location = new System.Drawing.Point(85, 2);
            this.fileButtonEdit.Name = "fileButtonEdit";
            imageOptions1.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.reset;
            this.fileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, imageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), null, null, null, null, "Reload selected csv-file", reloadButtonTag, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, imageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), null, null, null, null, "", addButtonTag, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.fileButtonEdit.Properties.ReadOnly = true;
            this.fileButtonEdit.Size = new System.Drawing.Size(400, 20);
            this.fileButtonEdit.TabIndex = 1;
            this.fileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.fileButtonEdit_ButtonClick);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Location = new System.Drawing.Point(354, 115);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 2;
            this.importButton.Text = "Import";
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(435, 115);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(5, 5);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(70, 13);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "Select csv-file:";
            // 
            // faceLabel
            // 
            this.faceLabel.Location = new System.Drawing.Point(6, 6);
            this.faceLabel.Name = "faceLabel";
            this.faceLabel.Size = new System.Drawing.Size(32, 13);
            this.faceLabel.TabIndex = 0;
            this.faceLabel.Text = "Faces:";
            // 
            // facePanel
            // 
            this.facePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.facePanel.Location = new System.Drawing.Point(3, 3);
            this.facePanel.Name = "facePanel";
            this.facePanel.Size = new System.Drawing.Size(491, 23);
            this.facePanel.TabIndex = 0;
            // 
            // infoLabelControl
            // 
            this.infoLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infoLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.infoLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.infoLabelControl.Location = new System.Drawing.Point(272, 3);
            this.infoLabelControl.Name = "infoLabelControl";
            this.infoLabelControl.Size = new System.Drawing.Size(19, 19);
            this.infoLabelControl.TabIndex = 2;
            this.infoLabelControl.ToolTip = "Select domain (group of faces) to import.\nOperations will be imported for player" +
    "s of specified domain only.";
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.tableLayoutPanel);
            this.groupControl.Location = new System.Drawing.Point(9, 8);
            this.groupControl.Name = "groupControl";
            this.groupControl.ShowCaption = false;
            this.groupControl.Size = new System.Drawing.Size(501, 98);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "groupControl1";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.uploadPanelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.facePanel, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(497, 94);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // uploadPanelControl
            // 
            this.uploadPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uploadPanelControl.Controls.Add(this.panelControl);
            this.uploadPanelControl.Controls.Add(this.labelControl);
            this.uploadPanelControl.Controls.Add(this.fileButtonEdit);
            this.uploadPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadPanelControl.Location = new System.Drawing.Point(3, 32);
            this.uploadPanelControl.Name = "uploadPanelControl";
            this.uploadPanelControl.Size = new System.Drawing.Size(491, 59);
            this.uploadPanelControl.TabIndex = 1;
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl.Controls.Add(this.flowLayoutPanel);
            this.panelControl.Controls.Add(this.infoPanelControl);
            this.panelControl.Location = new System.Drawing.Point(0, 26);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(485, 30);
            this.panelControl.TabIndex = 2;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.textLabel);
            this.flowLayoutPanel.Controls.Add(this.viewHyperLinkEdit);
            this.flowLayoutPanel.Location = new System.Drawing.Point(2, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(483, 24);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // textLabel
            // 
            this.textLabel.Location = new System.Drawing.Point(3, 3);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(21, 13);
            this.textLabel.TabIndex = 1;
            this.textLabel.Text = "info";
            // 
            // viewHyperLinkEdit
            // 
            this.viewHyperLinkEdit.EditValue = "View";
            this.viewHyperLinkEdit.Location = new System.Drawing.Point(30, 1);
            this.viewHyperLinkEdit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.viewHyperLinkEdit.Name = "viewHyperLinkEdit";
            this.viewHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.viewHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewHyperLinkEdit.Size = new System.Drawing.Size(37, 18);
            this.viewHyperLinkEdit.TabIndex = 0;
            this.viewHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.viewHyperLinkEdit_OpenLink);
            // 
            // infoPanelControl
            // 
            this.infoPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.infoPanelControl.Location = new System.Drawing.Point(0, 27);
            this.infoPanelControl.Name = "infoPanelControl";
            this.infoPanelControl.Size = new System.Drawing.Size(485, 2);
            this.infoPanelControl.TabIndex = 1;
            // 
            // helpHyperLinkEdit
            // 
            this.helpHyperLinkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpHyperLinkEdit.EditValue = "Help";
            this.helpHyperLinkEdit.Location = new System.Drawing.Point(19, 116);
            this.helpHyperLinkEdit.Name = "helpHyperLinkEdit";
            this.helpHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.helpHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.helpHyperLinkEdit.Properties.Appearance.Options.UseImage = true;
            this.helpHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpHyperLinkEdit.Properties.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpHyperLinkEdit.Size = new System.Drawing.Size(57, 22);
            this.helpHyperLinkEdit.TabIndex = 1;
            // 
            // UploadCSVFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(522, 151);
            this.Controls.Add(this.helpHyperLinkEdit);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.importButton);
            this.MaximizeBox = false;
            this.Name = "UploadCSVFileForm";
            this.ShowIcon = false;
            this.Text = "UploadCSVFileForm";
            this.Load += new System.EventHandler(this.UploadCSVFileForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fileButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facePanel)).EndInit();
            this.facePanel.ResumeLayout(false);
            this.facePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uploadPanelControl)).EndInit();
            this.uploadPanelControl.ResumeLayout(false);
            this.uploadPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.ButtonEdit fileButtonEdit;
        private DevExpress.XtraEditors.SimpleButton importButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.LabelControl faceLabel;
        private DevExpress.XtraEditors.PanelControl facePanel;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.LabelControl infoLabelControl;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl textLabel;
        private DevExpress.XtraEditors.HyperLinkEdit viewHyperLinkEdit;
        private DevExpress.XtraEditors.PanelControl infoPanelControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.PanelControl uploadPanelControl;
        private DevExpress.XtraEditors.HyperLinkEdit helpHyperLinkEdit;
    }
}
