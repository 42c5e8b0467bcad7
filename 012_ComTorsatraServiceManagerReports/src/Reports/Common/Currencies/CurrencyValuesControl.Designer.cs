namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
    partial class CurrencyValuesControl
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
            this.currenciesLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currencyComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.depositTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // currenciesLabelControl
            // 
            this.currenciesLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currenciesLabelControl.AutoEllipsis = true;
            this.currenciesLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.currenciesLabelControl.Location = new System.Drawing.Point(143, 3);
            this.currenciesLabelControl.Name = "currenciesLabelControl";
            this.currenciesLabelControl.Size = new System.Drawing.Size(49, 13);
            this.currenciesLabelControl.TabIndex = 2;
            this.currenciesLabelControl.Text = "currencies";
			// 
			// currencyComboBoxEdit
			// 
			this.currencyComboBoxEdit.Location = new System.Drawing.Point(76, 0);
			this.currencyComboBoxEdit.Name = "currencyComboBoxEdit";
			this.currencyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.currencyComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.currencyComboBoxEdit.Size = new System.Drawing.Size(61, 20);
			this.currencyComboBoxEdit.TabIndex = 1;
            this.currencyComboBoxEdit.EditValueChanged += new System.EventHandler(this.depositEditors_EditValueChanged);
            // 
            // depositTextEdit
            // 
            this.depositTextEdit.Location = new System.Drawing.Point(0, 0);
            this.depositTextEdit.Name = "depositTextEdit";
            this.depositTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.depositTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.depositTextEdit.Size = new System.Drawing.Size(70, 20);
            this.depositTextEdit.TabIndex = 0;
            this.depositTextEdit.EditValueChanged += new System.EventHandler(this.depositEditors_EditValueChanged);
            // 
            // CurrencyValuesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.currenciesLabelControl);
            this.Controls.Add(this.currencyComboBoxEdit);
            this.Controls.Add(this.depositTextEdit);
            this.Name = "CurrencyValuesControl";
            this.Size = new System.Drawing.Size(197, 20);
            ((System.ComponentModel.ISupportInitialize)(this.currencyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl currenciesLabelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private CurrenciesBean bean;
        private DevExpress.XtraEditors.ComboBoxEdit currencyComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit depositTextEdit;
    }
}
