namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    partial class FindObjectInfoContent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.infoPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.infoFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.infoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.infoLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.infoPopupContainerControl)).BeginInit();
            this.infoPopupContainerControl.SuspendLayout();
            this.infoFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPopupContainerControl
            // 
            this.infoPopupContainerControl.Controls.Add(this.infoFlowLayoutPanel);
            this.infoPopupContainerControl.Location = new System.Drawing.Point(102, 108);
            this.infoPopupContainerControl.Name = "infoPopupContainerControl";
            this.infoPopupContainerControl.Size = new System.Drawing.Size(147, 30);
            this.infoPopupContainerControl.TabIndex = 2;
            // 
            // infoFlowLayoutPanel
            // 
            this.infoFlowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.infoFlowLayoutPanel.Controls.Add(this.infoPictureEdit);
            this.infoFlowLayoutPanel.Controls.Add(this.infoLabelControl);
            this.infoFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.infoFlowLayoutPanel.Name = "infoFlowLayoutPanel";
            this.infoFlowLayoutPanel.Size = new System.Drawing.Size(147, 30);
            this.infoFlowLayoutPanel.TabIndex = 0;
            this.infoFlowLayoutPanel.WrapContents = false;
            // 
            // infoPictureEdit
            // 
            this.infoPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.loader;
            this.infoPictureEdit.Location = new System.Drawing.Point(3, 3);
            this.infoPictureEdit.Name = "infoPictureEdit";
            this.infoPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.infoPictureEdit.Size = new System.Drawing.Size(22, 22);
            this.infoPictureEdit.TabIndex = 0;
            this.infoPictureEdit.Properties.AllowFocused = false;
            this.infoPictureEdit.Properties.ShowMenu = false;
            this.infoPictureEdit.Properties.ReadOnly = true;
            // 
            // infoLabelControl
            // 
            this.infoLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.infoLabelControl.Location = new System.Drawing.Point(31, 3);
            this.infoLabelControl.Name = "infoLabelControl";
            this.infoLabelControl.Size = new System.Drawing.Size(227, 22);
            this.infoLabelControl.TabIndex = 1;
            this.infoLabelControl.Text = "infoLabelControl";
            // 
            // FindObjectInfoContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.infoPopupContainerControl);
            this.Name = "FindObjectInfoContent";
            this.Size = new System.Drawing.Size(351, 246);
            ((System.ComponentModel.ISupportInitialize)(this.infoPopupContainerControl)).EndInit();
            this.infoPopupContainerControl.ResumeLayout(false);
            this.infoFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.PopupContainerControl infoPopupContainerControl;
        private System.Windows.Forms.FlowLayoutPanel infoFlowLayoutPanel;
        private DevExpress.XtraEditors.PictureEdit infoPictureEdit;
        private DevExpress.XtraEditors.LabelControl infoLabelControl;

        public DevExpress.XtraEditors.PopupContainerControl PopupControl => infoPopupContainerControl;
        public bool IconVisible { set => infoPictureEdit.Visible = value; }
        public string InfoText { set => infoLabelControl.Text = value; }
    }
}
