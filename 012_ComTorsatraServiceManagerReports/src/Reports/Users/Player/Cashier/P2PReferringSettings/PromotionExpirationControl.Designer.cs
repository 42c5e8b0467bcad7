using System;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    partial class PromotionExpirationControl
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
            this.promoExpiredFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.enableCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.periodNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.periodTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sincePromoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.sincePromoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.promoExpiredFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sincePromoComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // promoExpiredFlowLayoutPanel
            // 
            this.promoExpiredFlowLayoutPanel.Controls.Add(this.enableCheckEdit);
            this.promoExpiredFlowLayoutPanel.Controls.Add(this.periodNumberTextEdit);
            this.promoExpiredFlowLayoutPanel.Controls.Add(this.periodTypeComboBoxEdit);
            this.promoExpiredFlowLayoutPanel.Controls.Add(this.sincePromoLabelControl);
            this.promoExpiredFlowLayoutPanel.Controls.Add(this.sincePromoComboBoxEdit);
            this.promoExpiredFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoExpiredFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.promoExpiredFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.promoExpiredFlowLayoutPanel.Name = "promoExpiredFlowLayoutPanel";
            this.promoExpiredFlowLayoutPanel.Size = new System.Drawing.Size(609, 26);
            this.promoExpiredFlowLayoutPanel.TabIndex = 3;
            // 
            // enableCheckEdit
            // 
            this.enableCheckEdit.EditValue = true;
            this.enableCheckEdit.Location = new System.Drawing.Point(3, 3);
            this.enableCheckEdit.Name = "enableCheckEdit";
            this.enableCheckEdit.Properties.AutoWidth = true;
            this.enableCheckEdit.Properties.Caption = "Promotion expired after";
            this.enableCheckEdit.Size = new System.Drawing.Size(136, 19);
            this.enableCheckEdit.TabIndex = 0;
            this.enableCheckEdit.CheckedChanged += new System.EventHandler(this.enableCheckEdit_CheckedChanged);
            // 
            // periodNumberTextEdit
            // 
            this.periodNumberTextEdit.Location = new System.Drawing.Point(145, 3);
            this.periodNumberTextEdit.Name = "periodNumberTextEdit";
            this.periodNumberTextEdit.Size = new System.Drawing.Size(40, 20);
            this.periodNumberTextEdit.TabIndex = 1;
            this.periodNumberTextEdit.Validated += new System.EventHandler(this.periodNumberTextEdit_Validated);
            // 
            // periodTypeComboBoxEdit
            // 
            this.periodTypeComboBoxEdit.Location = new System.Drawing.Point(191, 3);
            this.periodTypeComboBoxEdit.Name = "periodTypeComboBoxEdit";
            this.periodTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.periodTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.periodTypeComboBoxEdit.Size = new System.Drawing.Size(54, 20);
            this.periodTypeComboBoxEdit.TabIndex = 2;
            // 
            // sincePromoLabelControl
            // 
            this.sincePromoLabelControl.Location = new System.Drawing.Point(251, 6);
            this.sincePromoLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.sincePromoLabelControl.Name = "sincePromoLabelControl";
            this.sincePromoLabelControl.Size = new System.Drawing.Size(75, 13);
            this.sincePromoLabelControl.TabIndex = 3;
            this.sincePromoLabelControl.Text = "since promotion";
            // 
            // sincePromoComboBoxEdit
            // 
            this.sincePromoComboBoxEdit.Location = new System.Drawing.Point(332, 3);
            this.sincePromoComboBoxEdit.Name = "sincePromoComboBoxEdit";
            this.sincePromoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sincePromoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sincePromoComboBoxEdit.Size = new System.Drawing.Size(273, 20);
            this.sincePromoComboBoxEdit.TabIndex = 4;
            // 
            // PromotionExpirationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.promoExpiredFlowLayoutPanel);
            this.Name = "PromotionExpirationControl";
            this.Size = new System.Drawing.Size(609, 26);
            this.promoExpiredFlowLayoutPanel.ResumeLayout(false);
            this.promoExpiredFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sincePromoComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel promoExpiredFlowLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit enableCheckEdit;
        private DevExpress.XtraEditors.TextEdit periodNumberTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit periodTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl sincePromoLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit sincePromoComboBoxEdit;
    }
}
