/*
 * Modal confirmation dialog for a chargeback. The caller fills read-only labels through write-only
 * properties and SetAmount, then reads SendToPlayer after ShowDialog. The Charge back button sets
 * DialogResult to OK, while Cancel is bound to DialogResult.Cancel, and the caller compares the
 * result with OK. On load the window fixes its height and lets its width grow to three times the
 * loaded size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
	internal class MarkAsFraudPaymentActionForm : BaseForm
	{
		private System.ComponentModel.IContainer components;

		public MarkAsFraudPaymentActionForm(bool enableEmailNotification)
		{
			InitializeComponent();
			// When the feature is off the checkbox is hidden, but SendToPlayer still returns its
			// Checked value.
			this.checkToPlayer.Visible = enableEmailNotification;
		}

		#region Component Designer generated code

		private CheckEdit checkToPlayer;
		private SimpleButton butMark;
		private SimpleButton butCancel;
		private LabelControl playerLabel;
		private LabelControl externalIdLabel;
		private LabelControl amountLabel;
		private LabelControl paymentSystemLabel;
		private LabelControl paymentMeansLabel;
		private LabelControl paymentMeansValueLabel;
		private LabelControl paymentSystemValueLabel;
		private LabelControl amountValueLabel;
		private LabelControl externalIDValueLabel;
		private GroupControl depositGroup;
		private LabelControl playerValueLabel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkToPlayer = new DevExpress.XtraEditors.CheckEdit();
			this.butMark = new DevExpress.XtraEditors.SimpleButton();
			this.butCancel = new DevExpress.XtraEditors.SimpleButton();
			this.playerLabel = new DevExpress.XtraEditors.LabelControl();
			this.externalIdLabel = new DevExpress.XtraEditors.LabelControl();
			this.amountLabel = new DevExpress.XtraEditors.LabelControl();
			this.paymentSystemLabel = new DevExpress.XtraEditors.LabelControl();
			this.paymentMeansLabel = new DevExpress.XtraEditors.LabelControl();
			this.paymentMeansValueLabel = new DevExpress.XtraEditors.LabelControl();
			this.paymentSystemValueLabel = new DevExpress.XtraEditors.LabelControl();
			this.amountValueLabel = new DevExpress.XtraEditors.LabelControl();
			this.externalIDValueLabel = new DevExpress.XtraEditors.LabelControl();
			this.depositGroup = new DevExpress.XtraEditors.GroupControl();
			this.playerValueLabel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.checkToPlayer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depositGroup)).BeginInit();
			this.depositGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkToPlayer
			// 
			this.checkToPlayer.Location = new System.Drawing.Point(15, 139);
			this.checkToPlayer.Name = "checkToPlayer";
			this.checkToPlayer.Properties.Appearance.Options.UseTextOptions = true;
			this.checkToPlayer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.checkToPlayer.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.checkToPlayer.Properties.Caption = "Sent chargeback notification to the player via email";
			this.checkToPlayer.Size = new System.Drawing.Size(298, 19);
			this.checkToPlayer.TabIndex = 3;
			// 
			// butMark
			// 
			this.butMark.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butMark.Location = new System.Drawing.Point(165, 165);
			this.butMark.Name = "butMark";
			this.butMark.Size = new System.Drawing.Size(75, 21);
			this.butMark.TabIndex = 1;
			this.butMark.Text = "Charge back";
			this.butMark.Click += new System.EventHandler(this.butMark_Click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(245, 165);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 21);
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Cancel";
			// 
			// playerLabel
			// 
			this.playerLabel.Location = new System.Drawing.Point(17, 12);
			this.playerLabel.Name = "playerLabel";
			this.playerLabel.Size = new System.Drawing.Size(34, 13);
			this.playerLabel.TabIndex = 4;
			this.playerLabel.Text = "Player:";
			// 
			// externalIdLabel
			// 
			this.externalIdLabel.Location = new System.Drawing.Point(5, 23);
			this.externalIdLabel.Name = "externalIdLabel";
			this.externalIdLabel.Size = new System.Drawing.Size(58, 13);
			this.externalIdLabel.TabIndex = 6;
			this.externalIdLabel.Text = "External ID:";
			// 
			// amountLabel
			// 
			this.amountLabel.Location = new System.Drawing.Point(5, 42);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(44, 13);
			this.amountLabel.TabIndex = 7;
			this.amountLabel.Text = "Amount: ";
			// 
			// paymentSystemLabel
			// 
			this.paymentSystemLabel.Location = new System.Drawing.Point(5, 61);
			this.paymentSystemLabel.Name = "paymentSystemLabel";
			this.paymentSystemLabel.Size = new System.Drawing.Size(83, 13);
			this.paymentSystemLabel.TabIndex = 8;
			this.paymentSystemLabel.Text = "Payment system:";
			// 
			// paymentMeansLabel
			// 
			this.paymentMeansLabel.Location = new System.Drawing.Point(5, 80);
			this.paymentMeansLabel.Name = "paymentMeansLabel";
			this.paymentMeansLabel.Size = new System.Drawing.Size(80, 13);
			this.paymentMeansLabel.TabIndex = 9;
			this.paymentMeansLabel.Text = "Payment means:";
			// 
			// paymentMeansValueLabel
			// 
			this.paymentMeansValueLabel.Location = new System.Drawing.Point(97, 80);
			this.paymentMeansValueLabel.Name = "paymentMeansValueLabel";
			this.paymentMeansValueLabel.Size = new System.Drawing.Size(131, 13);
			this.paymentMeansValueLabel.TabIndex = 13;
			this.paymentMeansValueLabel.Text = "<Payment means number>";
			// 
			// paymentSystemValueLabel
			// 
			this.paymentSystemValueLabel.Location = new System.Drawing.Point(97, 61);
			this.paymentSystemValueLabel.Name = "paymentSystemValueLabel";
			this.paymentSystemValueLabel.Size = new System.Drawing.Size(95, 13);
			this.paymentSystemValueLabel.TabIndex = 12;
			this.paymentSystemValueLabel.Text = "<Payment system>";
			// 
			// amountValueLabel
			// 
			this.amountValueLabel.Location = new System.Drawing.Point(97, 42);
			this.amountValueLabel.Name = "amountValueLabel";
			this.amountValueLabel.Size = new System.Drawing.Size(166, 13);
			this.amountValueLabel.TabIndex = 11;
			this.amountValueLabel.Text = "<currency><amount in currency>";
			// 
			// externalIDValueLabel
			// 
			this.externalIDValueLabel.Location = new System.Drawing.Point(97, 23);
			this.externalIDValueLabel.Name = "externalIDValueLabel";
			this.externalIDValueLabel.Size = new System.Drawing.Size(70, 13);
			this.externalIDValueLabel.TabIndex = 10;
			this.externalIDValueLabel.Text = "<external ID>";
			// 
			// depositGroup
			// 
			this.depositGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.depositGroup.Controls.Add(this.externalIdLabel);
			this.depositGroup.Controls.Add(this.paymentMeansValueLabel);
			this.depositGroup.Controls.Add(this.externalIDValueLabel);
			this.depositGroup.Controls.Add(this.paymentMeansLabel);
			this.depositGroup.Controls.Add(this.amountLabel);
			this.depositGroup.Controls.Add(this.amountValueLabel);
			this.depositGroup.Controls.Add(this.paymentSystemLabel);
			this.depositGroup.Controls.Add(this.paymentSystemValueLabel);
			this.depositGroup.Location = new System.Drawing.Point(12, 31);
			this.depositGroup.Name = "depositGroup";
			this.depositGroup.Size = new System.Drawing.Size(308, 102);
			this.depositGroup.TabIndex = 14;
			this.depositGroup.Text = "Deposit";
			// 
			// playerValueLabel
			// 
			this.playerValueLabel.Location = new System.Drawing.Point(57, 12);
			this.playerValueLabel.Name = "playerValueLabel";
			this.playerValueLabel.Size = new System.Drawing.Size(114, 13);
			this.playerValueLabel.TabIndex = 5;
			this.playerValueLabel.Text = "<Login> (<Full Name>)";
			// 
			// MarkAsFraudPaymentActionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(332, 198);
			this.Controls.Add(this.playerValueLabel);
			this.Controls.Add(this.checkToPlayer);
			this.Controls.Add(this.depositGroup);
			this.Controls.Add(this.playerLabel);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butMark);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MarkAsFraudPaymentActionForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Charge back";
			this.Load += new System.EventHandler(this.MarkAsFraudPaymentActionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.checkToPlayer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depositGroup)).EndInit();
			this.depositGroup.ResumeLayout(false);
			this.depositGroup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		public string Player
		{
			set
			{
				playerValueLabel.Text = value;
			}
		}

		public string PaymentMeans
		{
			set
			{
				paymentMeansValueLabel.Text = value;
			}
		}

		public string PaymentSystem
		{
			set
			{
				paymentSystemValueLabel.Text = value;
			}
		}

		public void SetAmount(CurrencyMoney amount, IFormatProvider formatProvider)
		{
			// Formatting uses the provider passed in, so the caller decides the culture of the
			// amount text.
			amountValueLabel.Text = amount.ToString(formatProvider);
		}

		public string ExternalID
		{
			set
			{
				externalIDValueLabel.Text = value;
			}
		}

		public bool SendToPlayer
		{
			get
			{
				return checkToPlayer.Checked;
			}
		}

		private void MarkAsFraudPaymentActionForm_Load(object sender, System.EventArgs e)
		{
			// Width and Height at load are the starting size, so a form 350 wide can be resized
			// between 350 and 1050 wide; minimum and maximum heights are equal, so its height
			// cannot change.
			MinimumSize = new Size(Width, Height);
			MaximumSize = new Size(Width * 3, MinimumSize.Height);
		}

		private void butMark_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
			DialogResult = DialogResult.OK;
		}
	}
}
