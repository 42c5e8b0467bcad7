using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    public partial class MedalDescriptionControl : XtraUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            layoutControl1 = new LayoutControl();
            descriptionTextEdit = new MemoEdit();
            nameTextEdit = new TextEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)descriptionTextEdit.Properties).BeginInit();
            ((ISupportInitialize)nameTextEdit.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(descriptionTextEdit);
            layoutControl1.Controls.Add(nameTextEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(356, 258);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // descriptionTextEdit
            // 
            descriptionTextEdit.Location = new System.Drawing.Point(77, 36);
            descriptionTextEdit.Name = "descriptionTextEdit";
            descriptionTextEdit.Properties.MaxLength = 16384;
            descriptionTextEdit.Size = new System.Drawing.Size(267, 210);
            descriptionTextEdit.StyleController = layoutControl1;
            descriptionTextEdit.TabIndex = 1;
            descriptionTextEdit.EditValueChanged += new System.EventHandler(EditValueChanged);
            // 
            // nameTextEdit
            // 
            nameTextEdit.Location = new System.Drawing.Point(77, 12);
            nameTextEdit.Name = "nameTextEdit";
            nameTextEdit.Properties.MaxLength = 255;
            nameTextEdit.Size = new System.Drawing.Size(267, 20);
            nameTextEdit.StyleController = layoutControl1;
            nameTextEdit.TabIndex = 0;
            nameTextEdit.EditValueChanged += new System.EventHandler(EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(356, 258);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = nameTextEdit;
            layoutControlItem1.CustomizationFormText = "Medal name:";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(336, 24);
            layoutControlItem1.Text = "Medal name:";
            layoutControlItem1.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem2.AppearanceItemCaption.TextOptions.VAlignment = VertAlignment.Top;
            layoutControlItem2.Control = descriptionTextEdit;
            layoutControlItem2.CustomizationFormText = "Description:";
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(336, 214);
            layoutControlItem2.Text = "Description:";
            layoutControlItem2.TextSize = new System.Drawing.Size(61, 13);
            // 
            // MedalDescriptionControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            DoubleBuffered = true;
            Name = "MedalDescriptionControl";
            Size = new System.Drawing.Size(356, 258);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)descriptionTextEdit.Properties).EndInit();
            ((ISupportInitialize)nameTextEdit.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private MemoEdit descriptionTextEdit;
        private TextEdit nameTextEdit;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
    }
}
