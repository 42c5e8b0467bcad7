using System.ComponentModel;
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal sealed partial class AwardPlayerForm
    {
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.commentEdit = new DevExpress.XtraEditors.MemoEdit();
            this.medalComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.medalLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medalComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medalLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.commentEdit);
            this.layoutControl.Controls.Add(this.medalComboBox);
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(315, 145);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // commentEdit
            // 
            this.commentEdit.Location = new System.Drawing.Point(65, 36);
            this.commentEdit.Name = "commentEdit";
            this.commentEdit.Size = new System.Drawing.Size(238, 97);
            this.commentEdit.StyleController = this.layoutControl;
            this.commentEdit.TabIndex = 1;
            // 
            // medalComboBox
            // 
            this.medalComboBox.Location = new System.Drawing.Point(65, 12);
            this.medalComboBox.Name = "medalComboBox";
            this.medalComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.medalComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.medalComboBox.Size = new System.Drawing.Size(238, 20);
            this.medalComboBox.StyleController = this.layoutControl;
            this.medalComboBox.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.medalLayoutControlItem,
            this.commentLayoutControlItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(315, 145);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // medalLayoutControlItem
            // 
            this.medalLayoutControlItem.Control = this.medalComboBox;
            this.medalLayoutControlItem.CustomizationFormText = "Medal:";
            this.medalLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.medalLayoutControlItem.Name = "medalLayoutControlItem";
            this.medalLayoutControlItem.Size = new System.Drawing.Size(295, 24);
            this.medalLayoutControlItem.Text = "Medal:";
            this.medalLayoutControlItem.TextSize = new System.Drawing.Size(49, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.commentLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.commentLayoutControlItem.Control = this.commentEdit;
            this.commentLayoutControlItem.CustomizationFormText = "Comment:";
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Size = new System.Drawing.Size(295, 101);
            this.commentLayoutControlItem.Text = "Comment:";
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(49, 13);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(230, 145);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(149, 145);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AwardPlayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(317, 180);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AwardPlayerForm";
            this.ShowIcon = false;
            this.Text = "Give an award to players";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medalComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medalLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.ComboBoxEdit medalComboBox;
        private LayoutControlItem medalLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.MemoEdit commentEdit;
        private LayoutControlItem commentLayoutControlItem;
    }
}
