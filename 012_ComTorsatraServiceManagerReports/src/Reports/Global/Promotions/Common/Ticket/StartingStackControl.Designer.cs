using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    partial class StartingStackControl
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
        [SuppressMessage("MaintainabilityRules", "SA1509:Opening braces must not be preceded by blank line", Justification = "Generated code.")]
        private void InitializeComponent()
        {
            this.changeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.chipsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.startingStackPanelControl = new DevExpress.Utils.Layout.StackPanel();
            this.chipsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.startingStackForLbpPanelControl = new DevExpress.Utils.Layout.StackPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chipsForLbpTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.chipsForLbpLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.startingStackCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chipsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackPanelControl)).BeginInit();
            this.startingStackPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackForLbpPanelControl)).BeginInit();
            this.startingStackForLbpPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chipsForLbpTextEdit.Properties)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // changeSimpleButton
            // 
            this.changeSimpleButton.Location = new System.Drawing.Point(371, 0);
            this.changeSimpleButton.Margin = new System.Windows.Forms.Padding(0);
            this.changeSimpleButton.MinimumSize = new System.Drawing.Size(40, 20);
            this.changeSimpleButton.Name = "changeSimpleButton";
            this.changeSimpleButton.Size = new System.Drawing.Size(45, 20);
            this.changeSimpleButton.TabIndex = 3;
            this.changeSimpleButton.Text = "Change";
            this.changeSimpleButton.Click += new System.EventHandler(this.changeSimpleButton_Click);
            // 
            // chipsTextEdit
            // 
            this.chipsTextEdit.Location = new System.Drawing.Point(3, 0);
            this.chipsTextEdit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chipsTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this.chipsTextEdit.Name = "chipsTextEdit";
            this.chipsTextEdit.Size = new System.Drawing.Size(65, 20);
            this.chipsTextEdit.TabIndex = 1;
            // 
            // startingStackPanelControl
            // 
            this.startingStackPanelControl.AutoSize = true;
            this.startingStackPanelControl.Controls.Add(this.chipsTextEdit);
            this.startingStackPanelControl.Controls.Add(this.chipsLabelControl);
            this.startingStackPanelControl.Location = new System.Drawing.Point(273, 0);
            this.startingStackPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.startingStackPanelControl.Name = "startingStackPanelControl";
            this.startingStackPanelControl.Size = new System.Drawing.Size(98, 20);
            this.startingStackPanelControl.TabIndex = 3;
            // 
            // chipsLabelControl
            // 
            this.chipsLabelControl.Location = new System.Drawing.Point(71, 3);
            this.chipsLabelControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chipsLabelControl.Name = "chipsLabelControl";
            this.chipsLabelControl.Size = new System.Drawing.Size(24, 13);
            this.chipsLabelControl.TabIndex = 5;
            this.chipsLabelControl.Text = "chips";
            // 
            // startingStackForLbpPanelControl
            // 
            this.startingStackForLbpPanelControl.Controls.Add(this.labelControl1);
            this.startingStackForLbpPanelControl.Controls.Add(this.chipsForLbpTextEdit);
            this.startingStackForLbpPanelControl.Controls.Add(this.chipsForLbpLabelControl);
            this.startingStackForLbpPanelControl.Location = new System.Drawing.Point(86, 0);
            this.startingStackForLbpPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.startingStackForLbpPanelControl.Name = "startingStackForLbpPanelControl";
            this.startingStackForLbpPanelControl.Size = new System.Drawing.Size(187, 20);
            this.startingStackForLbpPanelControl.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(1, 3);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "as";
            // 
            // chipsForLbpTextEdit
            // 
            this.chipsForLbpTextEdit.Location = new System.Drawing.Point(15, 0);
            this.chipsForLbpTextEdit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chipsForLbpTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this.chipsForLbpTextEdit.Name = "chipsForLbpTextEdit";
            this.chipsForLbpTextEdit.Size = new System.Drawing.Size(65, 20);
            this.chipsForLbpTextEdit.TabIndex = 1;
            // 
            // chipsForLbpLabelControl
            // 
            this.chipsForLbpLabelControl.Location = new System.Drawing.Point(83, 3);
            this.chipsForLbpLabelControl.Name = "chipsForLbpLabelControl";
            this.chipsForLbpLabelControl.Size = new System.Drawing.Size(101, 13);
            this.chipsForLbpLabelControl.TabIndex = 5;
            this.chipsForLbpLabelControl.Text = "chips for every 1 LBP";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.startingStackCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.startingStackForLbpPanelControl);
            this.flowLayoutPanel.Controls.Add(this.startingStackPanelControl);
            this.flowLayoutPanel.Controls.Add(this.changeSimpleButton);
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 2);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(417, 23);
            this.flowLayoutPanel.TabIndex = 4;
            // 
            // startingStackCheckEdit
            // 
            this.startingStackCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.startingStackCheckEdit.Margin = new System.Windows.Forms.Padding(0);
            this.startingStackCheckEdit.Name = "startingStackCheckEdit";
            this.startingStackCheckEdit.Properties.Caption = "Starting stack";
            this.startingStackCheckEdit.Size = new System.Drawing.Size(86, 20);
            this.startingStackCheckEdit.TabIndex = 0;
            this.startingStackCheckEdit.EditValueChanged += new System.EventHandler(this.startingStackCheckEdit_EditValueChanged);
            // 
            // StartingStackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "StartingStackControl";
            this.Size = new System.Drawing.Size(432, 28);
            ((System.ComponentModel.ISupportInitialize)(this.chipsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackPanelControl)).EndInit();
            this.startingStackPanelControl.ResumeLayout(false);
            this.startingStackPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackForLbpPanelControl)).EndInit();
            this.startingStackForLbpPanelControl.ResumeLayout(false);
            this.startingStackForLbpPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chipsForLbpTextEdit.Properties)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startingStackCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SimpleButton changeSimpleButton;
        private TextEdit chipsTextEdit;
        private StackPanel startingStackPanelControl;
        private StackPanel startingStackForLbpPanelControl;
        private TextEdit chipsForLbpTextEdit;
        private FlowLayoutPanel flowLayoutPanel;
        private CheckEdit startingStackCheckEdit;
        private LabelControl chipsLabelControl;
        private LabelControl labelControl1;
        private LabelControl chipsForLbpLabelControl;
    }
}
