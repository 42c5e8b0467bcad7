/*
 * Edits the comment of an offline-prize bonus setting. Init casts the bean's BonusSetting to
 * BLOfflinePrizeBonusSetting and loads its Comment into the text box. Save writes the text back to
 * that same object, so Init must come before Save. Validation rejects a comment that is empty
 * after trimming.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize
{
	internal class OfflinePrizeControl : BasePromoBonusControl
	{
		private BLOfflinePrizeBonusSetting bonusSetting;
		private IContainer components;

		public OfflinePrizeControl()
		{
			InitializeComponent();
		}

		private string Comment
		{
			get { return commentTextEdit.Text; }
			set { commentTextEdit.Text = value; }
		}

		public override void SetValidationProvider(DXValidationProvider validationProvider)
		{
			base.SetValidationProvider(validationProvider);

			validationProvider.SetValidationRule(commentTextEdit, new TrimmedStringRequiredValidationRule());
		}

		public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
		{
			// Throws InvalidCastException if the bean holds any other kind of setting.
			bonusSetting = (BLOfflinePrizeBonusSetting)bean.BonusSetting;
			Comment = bonusSetting.Comment;
		}

		/// <summary>
		/// Copies the raw text back; trimming is used only by the validation rule.
		/// </summary>
		public override void Save()
		{
			bonusSetting.Comment = Comment;
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Generated code

		private void InitializeComponent()
		{
			this.labelControl = new DevExpress.XtraEditors.LabelControl();
			this.commentTextEdit = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.commentTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl
			// 
			this.labelControl.Location = new System.Drawing.Point(9, 6);
			this.labelControl.Name = "labelControl";
			this.labelControl.Size = new System.Drawing.Size(58, 13);
			this.labelControl.TabIndex = 0;
			this.labelControl.Text = "Offline prize";
			// 
			// commentTextEdit 
			// 
			this.commentTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.commentTextEdit.Location = new System.Drawing.Point(73, 3);
			this.commentTextEdit.Name = "commentTextEdit";
			this.commentTextEdit.Size = new System.Drawing.Size(134, 20);
			this.commentTextEdit.TabIndex = 1;
			// 
			// OfflinePrizeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.commentTextEdit);
			this.Controls.Add(this.labelControl);
			this.Name = "OfflinePrizeControl";
			this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.Size = new System.Drawing.Size(210, 26);
			((System.ComponentModel.ISupportInitialize)(this.commentTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private DevExpress.XtraEditors.LabelControl labelControl;
		private DevExpress.XtraEditors.TextEdit commentTextEdit;
		#endregion

		#endregion
	}
}
