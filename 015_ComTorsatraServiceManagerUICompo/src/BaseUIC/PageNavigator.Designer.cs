namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    partial class PageNavigator 
    {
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
            this.currentPageLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.requestResultLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.resultLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.pagesbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesbuttonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // currentPageLabelControl
            // 
            this.currentPageLabelControl.Location = new System.Drawing.Point(6, 9);
            this.currentPageLabelControl.Name = "currentPageLabelControl";
            this.currentPageLabelControl.Size = new System.Drawing.Size(68, 13);
            this.currentPageLabelControl.TabIndex = 0;
            this.currentPageLabelControl.Text = "Current page:";
            // 
            // requestResultLabelControl
            // 
            this.requestResultLabelControl.Location = new System.Drawing.Point(274, 9);
            this.requestResultLabelControl.Name = "requestResultLabelControl";
            this.requestResultLabelControl.Size = new System.Drawing.Size(74, 13);
            this.requestResultLabelControl.TabIndex = 2;
            this.requestResultLabelControl.Text = "Request result:";
            // 
            // resultLabelControl
            // 
            this.resultLabelControl.Location = new System.Drawing.Point(354, 9);
            this.resultLabelControl.Name = "resultLabelControl";
            this.resultLabelControl.Size = new System.Drawing.Size(6, 13);
            this.resultLabelControl.TabIndex = 3;
            this.resultLabelControl.Text = "0";
            // 
            // pagesbuttonEdit
            // 
            this.pagesbuttonEdit.EditValue = "0";
            this.pagesbuttonEdit.Location = new System.Drawing.Point(92, 5);
            this.pagesbuttonEdit.Name = "pagesbuttonEdit";
            this.pagesbuttonEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pagesbuttonEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pagesbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Prev", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.paging_prev, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Previous page", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Next", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.paging_next, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Next page", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "First", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.paging_first, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "First page", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Last", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.paging_last, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "Last page", null, null, false)});
            this.pagesbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.pagesbuttonEdit.Size = new System.Drawing.Size(140, 22);
            this.pagesbuttonEdit.TabIndex = 1;
            this.pagesbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditPages_ButtonClick);
            // 
            // PageNavigator
            // 
            this.Controls.Add(this.resultLabelControl);
            this.Controls.Add(this.requestResultLabelControl);
            this.Controls.Add(this.pagesbuttonEdit);
            this.Controls.Add(this.currentPageLabelControl);
            this.Name = "PageNavigator";
            this.Size = new System.Drawing.Size(600, 32);
            ((System.ComponentModel.ISupportInitialize)(this.pagesbuttonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl currentPageLabelControl;
        private DevExpress.XtraEditors.LabelControl requestResultLabelControl;
        private DevExpress.XtraEditors.LabelControl resultLabelControl;
        private DevExpress.XtraEditors.ButtonEdit pagesbuttonEdit;
    }
}
