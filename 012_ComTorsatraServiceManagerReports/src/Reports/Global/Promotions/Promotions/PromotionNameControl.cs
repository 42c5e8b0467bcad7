/*
 * DevExpress user control holding a promotion's name text box and description memo.
 * PromotionNameValidated is raised after the name box passes WinForms validation.
 * PromotionTextChanged is raised on every edit to either box, with true when at least one holds
 * non-blank text. SetError lets the owner attach an error to the name box through its own
 * DXErrorProvider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	[Browsable(false)]
	internal class PromotionNameControl : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl nameLabelControl;
		private DevExpress.XtraEditors.LabelControl descriptionLabelControl;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;

		/// <summary>
		/// These are public delegate fields, not events, so assigning one replaces any earlier
		/// handler; both are invoked only when non-null.
		/// </summary>
		public SimpleHandler PromotionNameValidated;
		public Action<bool> PromotionTextChanged;

		public PromotionNameControl()
		{
			this.InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
		}

		public string PromotionName
		{
			// EditValue is an object and is cast to string, so a null value comes back as null.
			get => (string)this.nameTextEdit.EditValue;
			set => this.nameTextEdit.EditValue = value;
		}

		public string Description
		{
			get => (string)this.descriptionMemoEdit.EditValue;
			set => this.descriptionMemoEdit.EditValue = value;
		}

		public void SetError(DXErrorProvider errorProvider, string text)
		{
			errorProvider.SetError(this.nameTextEdit, text);
		}

		private void nameTextEdit_Validated(object sender, EventArgs e)
		{
			this.PromotionNameValidated?.Invoke();
		}

		private void textEdit_EditValueChanged(object sender, EventArgs e)
		{
			// Example: name "  " and description "" are both blank after trimming, so false is
			// passed; name "A" with an empty description passes true.
			bool hasNoText = StringUtils.IsTrimmedEmptyString(this.nameTextEdit.Text) && StringUtils.IsTrimmedEmptyString(this.descriptionMemoEdit.Text);

			this.PromotionTextChanged?.Invoke(!hasNoText);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out two labels and the two editors. Both editors share textEdit_EditValueChanged,
		/// but only the name box is wired to Validated.
		/// </summary>
		private void InitializeComponent()
		{
			this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.descriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// nameLabelControl
			// 
			this.nameLabelControl.Location = new System.Drawing.Point(9, 7);
			this.nameLabelControl.Name = "nameLabelControl";
			this.nameLabelControl.Size = new System.Drawing.Size(81, 13);
			this.nameLabelControl.TabIndex = 0;
			this.nameLabelControl.Text = "Promotion name:";
			// 
			// descriptionLabelControl
			// 
			this.descriptionLabelControl.Location = new System.Drawing.Point(9, 33);
			this.descriptionLabelControl.Name = "descriptionLabelControl";
			this.descriptionLabelControl.Size = new System.Drawing.Size(57, 13);
			this.descriptionLabelControl.TabIndex = 2;
			this.descriptionLabelControl.Text = "Description:";
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nameTextEdit.Location = new System.Drawing.Point(97, 4);
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Size = new System.Drawing.Size(192, 20);
			this.nameTextEdit.TabIndex = 1;
			this.nameTextEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
			this.nameTextEdit.Validated += new System.EventHandler(this.nameTextEdit_Validated);
			// 
			// descriptionMemoEdit
			// 
			this.descriptionMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionMemoEdit.Location = new System.Drawing.Point(97, 31);
			this.descriptionMemoEdit.Name = "descriptionMemoEdit";
			this.descriptionMemoEdit.Size = new System.Drawing.Size(192, 96);
			this.descriptionMemoEdit.TabIndex = 3;
			this.descriptionMemoEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
			// 
			// PromotionNameControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.descriptionMemoEdit);
			this.Controls.Add(this.nameTextEdit);
			this.Controls.Add(this.descriptionLabelControl);
			this.Controls.Add(this.nameLabelControl);
			this.Name = "PromotionNameControl";
			this.Size = new System.Drawing.Size(292, 130);
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
