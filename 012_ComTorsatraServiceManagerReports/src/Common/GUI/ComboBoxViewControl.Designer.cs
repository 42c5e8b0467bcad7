namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    partial class ComboBoxViewControl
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
            this.viewSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.editSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.addSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // viewSimpleButton
            // 
            this.viewSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.viewSimpleButton.Location = new System.Drawing.Point(205, 23);
            this.viewSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.viewSimpleButton.Name = "viewSimpleButton";
            this.viewSimpleButton.Size = new System.Drawing.Size(36, 20);
            this.viewSimpleButton.TabIndex = 0;
            this.viewSimpleButton.Text = "View";
            // 
            // editSimpleButton
            // 
            this.editSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editSimpleButton.Location = new System.Drawing.Point(245, 23);
            this.editSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.editSimpleButton.Name = "editSimpleButton";
            this.editSimpleButton.Size = new System.Drawing.Size(36, 20);
            this.editSimpleButton.TabIndex = 2;
            this.editSimpleButton.Text = "Edit";
            // 
            // addSimpleButton
            // 
            this.addSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addSimpleButton.Location = new System.Drawing.Point(285, 23);
            this.addSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.addSimpleButton.Name = "addSimpleButton";
            this.addSimpleButton.Size = new System.Drawing.Size(32, 20);
            this.addSimpleButton.TabIndex = 3;
            this.addSimpleButton.Text = "Add";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.addSimpleButton, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.viewSimpleButton, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.editSimpleButton, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.comboBoxEdit, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(317, 67);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // comboBoxEdit
            // 
            this.comboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit.Location = new System.Drawing.Point(0, 23);
            this.comboBoxEdit.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.comboBoxEdit.Name = "comboBoxEdit";
            this.comboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit.Properties.NullValuePrompt = "(none)";
            this.comboBoxEdit.Properties.Sorted = true;
            this.comboBoxEdit.Size = new System.Drawing.Size(201, 20);
            this.comboBoxEdit.TabIndex = 1;
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            // 
            // ComboBoxViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ComboBoxViewControl";
            this.Size = new System.Drawing.Size(317, 67);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton viewSimpleButton;
        private DevExpress.XtraEditors.SimpleButton editSimpleButton;
        private DevExpress.XtraEditors.SimpleButton addSimpleButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboBoxEdit;
    }
}
