using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls
{
    public class NumericPairControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl label;
        private DevExpress.XtraEditors.TextEdit toTextEdit;
        private DevExpress.XtraEditors.TextEdit fromTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem fromLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem toLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem labelLayoutControlItem;

        public NumericPairControl()
        {
            InitializeComponent();
        }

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


        [Browsable(false)]
        public decimal From
        {
            get => (decimal)fromTextEdit.EditValue;
            set => fromTextEdit.EditValue = value;
        }

        [Browsable(false)]
        public decimal To
        {
            get => (decimal)toTextEdit.EditValue;
            set => toTextEdit.EditValue = value;
        }

        [Browsable(false)]
        public TextEdit FromTextEdit => fromTextEdit;

        [Browsable(false)]
        public TextEdit ToTextEdit => toTextEdit;

        public void SetFormatData(BaseUI.ValidityData validityData)
        {
            DevExpressControlHelper.SetTextEditMask(fromTextEdit, validityData);
            DevExpressControlHelper.SetTextEditMask(toTextEdit, validityData);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.toTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.fromTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.fromLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.toLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.label);
            this.layoutControl.Controls.Add(this.toTextEdit);
            this.layoutControl.Controls.Add(this.fromTextEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(141, 24);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(66, 2);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(9, 20);
            this.label.StyleController = this.layoutControl;
            this.label.TabIndex = 6;
            this.label.Text = "+";
            // 
            // toTextEdit
            // 
            this.toTextEdit.EditValue = 0M;
            this.toTextEdit.Location = new System.Drawing.Point(79, 2);
            this.toTextEdit.Name = "toTextEdit";
            this.toTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.toTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.toTextEdit.Size = new System.Drawing.Size(60, 20);
            this.toTextEdit.StyleController = this.layoutControl;
            this.toTextEdit.TabIndex = 5;
            // 
            // fromTextEdit
            // 
            this.fromTextEdit.EditValue = 0M;
            this.fromTextEdit.Location = new System.Drawing.Point(0, 2);
            this.fromTextEdit.Name = "fromTextEdit";
            this.fromTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.fromTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.fromTextEdit.Size = new System.Drawing.Size(62, 20);
            this.fromTextEdit.StyleController = this.layoutControl;
            this.fromTextEdit.TabIndex = 4;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.fromLayoutControlItem,
            this.toLayoutControlItem,
            this.labelLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroup.Size = new System.Drawing.Size(141, 24);
            this.layoutControlGroup.Text = "layoutControlGroup";
            this.layoutControlGroup.TextVisible = false;
            // 
            // fromLayoutControlItem
            // 
            this.fromLayoutControlItem.Control = this.fromTextEdit;
            this.fromLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.fromLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.fromLayoutControlItem.Name = "fromLayoutControlItem";
            this.fromLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 2);
            this.fromLayoutControlItem.Size = new System.Drawing.Size(64, 24);
            this.fromLayoutControlItem.Text = "fromLayoutControlItem";
            this.fromLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.fromLayoutControlItem.TextToControlDistance = 0;
            this.fromLayoutControlItem.TextVisible = false;
            // 
            // toLayoutControlItem
            // 
            this.toLayoutControlItem.Control = this.toTextEdit;
            this.toLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.toLayoutControlItem.Location = new System.Drawing.Point(77, 0);
            this.toLayoutControlItem.Name = "toLayoutControlItem";
            this.toLayoutControlItem.Size = new System.Drawing.Size(64, 24);
            this.toLayoutControlItem.Text = "toLayoutControlItem";
            this.toLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.toLayoutControlItem.TextToControlDistance = 0;
            this.toLayoutControlItem.TextVisible = false;
            // 
            // labelLayoutControlItem
            // 
            this.labelLayoutControlItem.Control = this.label;
            this.labelLayoutControlItem.CustomizationFormText = "labelLayoutControlItem";
            this.labelLayoutControlItem.Location = new System.Drawing.Point(64, 0);
            this.labelLayoutControlItem.MaxSize = new System.Drawing.Size(13, 24);
            this.labelLayoutControlItem.MinSize = new System.Drawing.Size(13, 24);
            this.labelLayoutControlItem.Name = "labelLayoutControlItem";
            this.labelLayoutControlItem.Size = new System.Drawing.Size(13, 24);
            this.labelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labelLayoutControlItem.Text = "labelLayoutControlItem";
            this.labelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.labelLayoutControlItem.TextToControlDistance = 0;
            this.labelLayoutControlItem.TextVisible = false;
            // 
            // NumericPairControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "NumericPairControl";
            this.Size = new System.Drawing.Size(141, 24);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
