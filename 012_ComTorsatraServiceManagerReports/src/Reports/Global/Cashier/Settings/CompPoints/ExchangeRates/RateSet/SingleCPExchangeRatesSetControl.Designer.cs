using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet
{
    partial class SingleCPExchangeRatesSetControl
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
            this.components = new System.ComponentModel.Container();
            this.ratesSetPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.cpExchangeRatesPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.limitPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.limitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.limitWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.limitPeriodsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.exchangeRatesLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.limitCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.enableExchangeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ratesSetPanelControl)).BeginInit();
            this.ratesSetPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpExchangeRatesPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPanelControl)).BeginInit();
            this.limitPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableExchangeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ratesSetPanelControl
            // 
            this.ratesSetPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ratesSetPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ratesSetPanelControl.Controls.Add(this.cpExchangeRatesPanelControl);
            this.ratesSetPanelControl.Controls.Add(this.limitPanelControl);
            this.ratesSetPanelControl.Controls.Add(this.exchangeRatesLabelControl);
            this.ratesSetPanelControl.Controls.Add(this.limitCheckEdit);
            this.ratesSetPanelControl.Enabled = false;
            this.ratesSetPanelControl.Location = new System.Drawing.Point(22, 25);
            this.ratesSetPanelControl.Name = "ratesSetPanelControl";
            this.ratesSetPanelControl.Size = new System.Drawing.Size(318, 229);
            this.ratesSetPanelControl.TabIndex = 1;
            this.ratesSetPanelControl.UseDisabledStatePainter = false;
            // 
            // cpExchangeRatesPanelControl
            // 
            this.cpExchangeRatesPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpExchangeRatesPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cpExchangeRatesPanelControl.Location = new System.Drawing.Point(4, 30);
            this.cpExchangeRatesPanelControl.Name = "cpExchangeRatesPanelControl";
            this.cpExchangeRatesPanelControl.Size = new System.Drawing.Size(311, 192);
            this.cpExchangeRatesPanelControl.TabIndex = 2;
            this.cpExchangeRatesPanelControl.UseDisabledStatePainter = false;
            // 
            // limitPanelControl
            // 
            this.limitPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.limitPanelControl.Controls.Add(this.limitTextEdit);
            this.limitPanelControl.Controls.Add(this.limitWalletLabelControl);
            this.limitPanelControl.Controls.Add(this.limitPeriodsComboBoxEdit);
            this.limitPanelControl.Enabled = false;
            this.limitPanelControl.Location = new System.Drawing.Point(99, 2);
            this.limitPanelControl.Name = "limitPanelControl";
            this.limitPanelControl.Size = new System.Drawing.Size(217, 24);
            this.limitPanelControl.TabIndex = 1;
            this.limitPanelControl.UseDisabledStatePainter = false;
            // 
            // limitTextEdit
            // 
            this.limitTextEdit.Location = new System.Drawing.Point(1, 2);
            this.limitTextEdit.Name = "limitTextEdit";
            this.limitTextEdit.Size = new System.Drawing.Size(86, 20);
            this.limitTextEdit.TabIndex = 0;
            this.limitTextEdit.EditValueChanged += new System.EventHandler(this.limitTextEdit_EditValueChanged);
            this.limitTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // limitWalletLabelControl
            // 
            this.limitWalletLabelControl.Location = new System.Drawing.Point(93, 5);
            this.limitWalletLabelControl.Name = "limitWalletLabelControl";
            this.limitWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.limitWalletLabelControl.TabIndex = 1;
            this.limitWalletLabelControl.Text = "wallet";
            // 
            // limitPeriodsComboBoxEdit
            // 
            this.limitPeriodsComboBoxEdit.Location = new System.Drawing.Point(138, 2);
            this.limitPeriodsComboBoxEdit.Name = "limitPeriodsComboBoxEdit";
            this.limitPeriodsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.limitPeriodsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.limitPeriodsComboBoxEdit.Size = new System.Drawing.Size(78, 20);
            this.limitPeriodsComboBoxEdit.TabIndex = 2;
            this.limitPeriodsComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.limitPeriodsComboBoxEdit_SelectedValueChanged);
            this.limitPeriodsComboBoxEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // exchangeRatesLabelControl
            // 
            this.exchangeRatesLabelControl.Location = new System.Drawing.Point(22, 35);
            this.exchangeRatesLabelControl.Name = "exchangeRatesLabelControl";
            this.exchangeRatesLabelControl.Size = new System.Drawing.Size(75, 13);
            this.exchangeRatesLabelControl.TabIndex = 2;
            this.exchangeRatesLabelControl.Text = "Exchange rates";
            // 
            // limitCheckEdit
            // 
            this.limitCheckEdit.Location = new System.Drawing.Point(4, 4);
            this.limitCheckEdit.Name = "limitCheckEdit";
            this.limitCheckEdit.Properties.AutoWidth = true;
            this.limitCheckEdit.Properties.Caption = "Limit per player";
            this.limitCheckEdit.Size = new System.Drawing.Size(95, 19);
            this.limitCheckEdit.TabIndex = 0;
            this.limitCheckEdit.CheckedChanged += new System.EventHandler(this.limitCheckEdit_CheckedChanged);
            // 
            // enableExchangeCheckEdit
            // 
            this.enableExchangeCheckEdit.Location = new System.Drawing.Point(6, 4);
            this.enableExchangeCheckEdit.Name = "enableExchangeCheckEdit";
            this.enableExchangeCheckEdit.Properties.AutoWidth = true;
            this.enableExchangeCheckEdit.Properties.Caption = "Enable rates set";
            this.enableExchangeCheckEdit.Size = new System.Drawing.Size(100, 19);
            this.enableExchangeCheckEdit.TabIndex = 0;
            this.enableExchangeCheckEdit.CheckedChanged += new System.EventHandler(this.enableExchangeCheckEdit_CheckedChanged);
            // 
            // SingleCPExchangeRatesSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enableExchangeCheckEdit);
            this.Controls.Add(this.ratesSetPanelControl);
            this.Name = "SingleCPExchangeRatesSetControl";
            this.Size = new System.Drawing.Size(349, 254);
            ((System.ComponentModel.ISupportInitialize)(this.ratesSetPanelControl)).EndInit();
            this.ratesSetPanelControl.ResumeLayout(false);
            this.ratesSetPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpExchangeRatesPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPanelControl)).EndInit();
            this.limitPanelControl.ResumeLayout(false);
            this.limitPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableExchangeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit limitTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit limitPeriodsComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl limitWalletLabelControl;
        private DevExpress.XtraEditors.LabelControl exchangeRatesLabelControl;
        private DevExpress.XtraEditors.CheckEdit limitCheckEdit;
        private DevExpress.XtraEditors.CheckEdit enableExchangeCheckEdit;
        private DevExpress.XtraEditors.PanelControl limitPanelControl;
        private DevExpress.XtraEditors.PanelControl ratesSetPanelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.PanelControl cpExchangeRatesPanelControl;
    }
}
