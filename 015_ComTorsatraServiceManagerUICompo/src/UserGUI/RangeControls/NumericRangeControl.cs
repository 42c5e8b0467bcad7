/*
 * Edits a numeric range as two text editors separated by a colon, and exposes each side as a
 * nullable decimal. Leaving either editor keeps from no greater than to by copying the value just
 * left onto the other side. Entering an editor selects all of its text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls
{
    public class NumericRangeControl : XtraUserControl
    {
        /// <summary>
        /// Read once from resources and shown by both editors when their value is empty.
        /// </summary>
        private static readonly string NULL_TEXT = Resources.NULL_TEXT;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private TextEdit toTextEdit;
        private TextEdit fromTextEdit;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem fromLayoutControlItem;
        private LayoutControlItem toLayoutControlItem;
        private LabelControl label;
        private LayoutControlItem labelLayoutControlItem;

        public NumericRangeControl()
        {
            InitializeComponent();
            fromTextEdit.Properties.NullText = NULL_TEXT;
            toTextEdit.Properties.NullText = NULL_TEXT;
            
            fromTextEdit.Enter += (sender, args) => SelectText(fromTextEdit);
            toTextEdit.Enter += (sender, args) => SelectText(toTextEdit);
        }

        private static void SelectText(BaseEdit textEdit)
        {
            if (textEdit is TextEdit edit)
            {
                // BeginInvoke queues the selection to run after the Enter handling finishes, so it
                // is applied once focus has moved into the editor.
                edit.BeginInvoke(new MethodInvoker(
                                     () =>
                                     {
                                         edit.SelectionStart = 0;
                                         edit.SelectionLength = edit.Text.Length;
                                     }));
            }
        }

        /// <summary>
        /// Null, DBNull and an empty string all read as no value, and anything else goes through
        /// Convert.ToDecimal, which parses strings with the current culture.
        /// </summary>
        private decimal? GetValue(TextEdit edit)
        {
            if (edit.EditValue == null || edit.EditValue is DBNull || (edit.EditValue is string text && text.Length == 0))
            {
                return null;
            }
            
            return Convert.ToDecimal(edit.EditValue);
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so designer code does not
        /// save or restore this runtime value.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal? From
        {
            get => GetValue(fromTextEdit);
            set => fromTextEdit.EditValue = value;
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal? To
        {
            get => GetValue(toTextEdit);
            set => toTextEdit.EditValue = value;
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEdit FromTextEdit => fromTextEdit;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEdit ToTextEdit => toTextEdit;

        public void SetFormatData(ValidityData validityData)
        {
            DevExpressControlHelper.SetTextEditMask(fromTextEdit, validityData, true, true);
            DevExpressControlHelper.SetTextEditMask(toTextEdit, validityData, true, true);
        }

        /// <summary>
        /// Leaving From with From 10 and To 5 raises To to 10. When either side is empty the lifted
        /// comparison is false and nothing changes.
        /// </summary>
        protected virtual void fromTextEdit_Leave(object sender, EventArgs e)
        {
            decimal? fromValue = From;
            decimal? toValue = To;

            if (fromValue > toValue && fromValue != null && toValue != null)
            {
                To = From;
            }
        }

        /// <summary>
        /// This is the mirror case: leaving To with From 10 and To 5 lowers From to 5, so the side
        /// just edited wins.
        /// </summary>
        protected virtual void toTextEdit_Leave(object sender, EventArgs e)
        {
            decimal? fromValue = From;
            decimal? toValue = To;

            if (fromValue > toValue && fromValue != null && toValue != null)
            {
                From = To;
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Lays out From at x 0 and To at x 74, each 66 wide, with the 8-wide colon item at 66
        /// between them, filling the 140-pixel control. Both editors start at 0m, and the Leave
        /// handlers are subscribed here.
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
            this.layoutControl.Size = new System.Drawing.Size(140, 24);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(68, 2);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(4, 20);
            this.label.StyleController = this.layoutControl;
            this.label.TabIndex = 6;
            this.label.Text = ":";
            // 
            // toTextEdit
            // 
            this.toTextEdit.EditValue = 0m;
            this.toTextEdit.Location = new System.Drawing.Point(76, 2);
            this.toTextEdit.Name = "toTextEdit";
            this.toTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.toTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.toTextEdit.Size = new System.Drawing.Size(62, 20);
            this.toTextEdit.StyleController = this.layoutControl;
            this.toTextEdit.TabIndex = 5;
            this.toTextEdit.Leave += new System.EventHandler(this.toTextEdit_Leave);
            // 
            // fromTextEdit
            // 
            this.fromTextEdit.EditValue = 0m;
            this.fromTextEdit.Location = new System.Drawing.Point(0, 2);
            this.fromTextEdit.Name = "fromTextEdit";
            this.fromTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.fromTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.fromTextEdit.Size = new System.Drawing.Size(64, 20);
            this.fromTextEdit.StyleController = this.layoutControl;
            this.fromTextEdit.TabIndex = 4;
            this.fromTextEdit.Leave += new System.EventHandler(this.fromTextEdit_Leave);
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
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(140, 24);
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
            this.fromLayoutControlItem.Size = new System.Drawing.Size(66, 24);
            this.fromLayoutControlItem.Text = "fromLayoutControlItem";
            this.fromLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.fromLayoutControlItem.TextToControlDistance = 0;
            this.fromLayoutControlItem.TextVisible = false;
            // 
            // toLayoutControlItem
            // 
            this.toLayoutControlItem.Control = this.toTextEdit;
            this.toLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.toLayoutControlItem.Location = new System.Drawing.Point(74, 0);
            this.toLayoutControlItem.Name = "toLayoutControlItem";
            this.toLayoutControlItem.Size = new System.Drawing.Size(66, 24);
            this.toLayoutControlItem.Text = "toLayoutControlItem";
            this.toLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.toLayoutControlItem.TextToControlDistance = 0;
            this.toLayoutControlItem.TextVisible = false;
            // 
            // labelLayoutControlItem
            // 
            this.labelLayoutControlItem.Control = this.label;
            this.labelLayoutControlItem.CustomizationFormText = "labelLayoutControlItem";
            this.labelLayoutControlItem.Location = new System.Drawing.Point(66, 0);
            this.labelLayoutControlItem.MaxSize = new System.Drawing.Size(8, 24);
            this.labelLayoutControlItem.MinSize = new System.Drawing.Size(8, 24);
            this.labelLayoutControlItem.Name = "labelLayoutControlItem";
            this.labelLayoutControlItem.Size = new System.Drawing.Size(8, 24);
            this.labelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labelLayoutControlItem.Text = "labelLayoutControlItem";
            this.labelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.labelLayoutControlItem.TextToControlDistance = 0;
            this.labelLayoutControlItem.TextVisible = false;
            // 
            // NumericRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "NumericRangeControl";
            this.Size = new System.Drawing.Size(140, 24);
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
    }
}
