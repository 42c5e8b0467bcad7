/*
 * Shows the payment dialog on top of a PaymentBean and reports back to the payment logic through
 * the bean's delegates. The constructor hooks OnLoad and OnSave into the bean, and saving starts
 * disabled. On Load, the form sets its title by user type and hides sections it does not need,
 * shrinking its height by each hidden section. Clicking save copies the inputs into the bean,
 * disables the button and calls bean.Save. Both callbacks may arrive from an asynchronous
 * continuation, so they marshal onto the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment {
	internal class PaymentForm : BaseForm {

		private readonly PaymentBean bean;

		private System.ComponentModel.IContainer components;

		#region protected modifier components

		protected DevExpress.XtraEditors.SimpleButton cancelButton;
		protected DevExpress.XtraEditors.MemoEdit commentMemoEdit;
		protected DevExpress.XtraEditors.ComboBoxEdit templateComboBoxEdit;
		protected DevExpress.XtraEditors.LabelControl commentLabel;
		protected DevExpress.XtraEditors.SimpleButton saveButton;
		protected DevExpress.XtraEditors.LabelControl templateLabel;

		#endregion

		#region private modifier components

		private DevExpress.XtraEditors.GroupControl paymentOptionsGroup;
		private DevExpress.XtraEditors.CheckEdit playmentAllAgentsCheck;
		private PanelControl templatesPanelControl;

		#endregion

		/// <summary>
		/// Save stays disabled until either OnLoad runs or Load finds notification off.
		/// </summary>
		private PaymentForm() {
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
			Enablesave(false);
		}


		public PaymentForm(PaymentBean bean): this() {
			this.bean = bean;
			bean.OnLoad = OnLoad;
			bean.OnSave = OnSave;
		}

		#region properties handling

		private bool IncludeAllSubAgents => playmentAllAgentsCheck.Checked;

		private string Comment => commentMemoEdit.Text;

		private BLBaseGUID SelectedTemplate => ComboHelper.GetSelectedKey<BLBaseGUID>(templateComboBoxEdit);

		#endregion

		private void Enablesave(bool enabled) {
			saveButton.Enabled = enabled;
		}

		/// <summary>
		/// When templates arrived, the combo is filled and the first one selected. Save is enabled
		/// even after a failed or empty load, so the payment can still go ahead without a template.
		/// </summary>
		private void OnLoad(bool isLoaded) {
			Invoke(new MethodInvoker(() => {
				if (isLoaded && !CollectionUtils.IsEmpty(bean.Templates)) {
					ComboHelper.AddComboDictionaryItems(bean.Templates, templateComboBoxEdit);
					templateComboBoxEdit.SelectedIndex = 0;
				}
				Enablesave(true);
			}));
		}

		/// <summary>
		/// A successful save closes the dialog. A failed one re-enables the button so the user can
		/// try again.
		/// </summary>
		private void OnSave(bool isLoaded) {
			Invoke(new MethodInvoker(() => {
				if (isLoaded) {
					Close();
				} else {
					Enablesave(true);
				}
			}));
		}

		#region events

		/// <summary>
		/// For example, an agent payment to three users is titled "Payment to 3 agents", while a
		/// payment to one user shows that user's login. Webmasters instead lose the payment options
		/// group, and the form shrinks by that group's height.
		/// </summary>
		private void PaymentForm_Load(object sender, EventArgs e) {
			BLUserTypes userType = bean.UserTypes;
			BLBaseGUID firstUserType = bean.UserType;
			if (firstUserType.Equals(userType.Webmaster)) {
				paymentOptionsGroup.Visible = false;
				Height = Height - paymentOptionsGroup.Height;
				Text = bean.ReversePayment ? Resources.REVERSE_PAYMENT : Resources.MI_MAKE_PAYMENT;
			} else if (firstUserType.Equals(userType.Agent)) {
				ICollection<string> userNames = bean.Users;
				if (userNames.Count == 1) {
					String login = CollectionUtils.GetFirstElement(userNames);
					Text = string.Format("Payment to {0}", login);
				} else {
					Text = string.Format("Payment to {0} agents", userNames.Count);
				}
			} else {
				throw new TorsatraException("Unsupported user type: " + firstUserType);
			}
			// if mass mailing flag is off, templates UI should be hided
			if (!bean.EnableEmailNotification) {
				// With the flag off, no template load is started, so OnLoad never fires and save
				// has to be enabled here.
				templatesPanelControl.Visible = false;
				Height = Height - templatesPanelControl.Height;
				Enablesave(true);
			}
		}

		private void saveButton_Click(object sender, EventArgs e) {
			bean.Comment = Comment;
			bean.TemplateId = SelectedTemplate;
			bean.IncludeAllSubAgents = IncludeAllSubAgents;
			// Disabled until OnSave reports the result, which keeps a second click from starting
			// another save.
			Enablesave(false);
			if (bean.Save != null) {
				bean.Save();
			}
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			this.Close();
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The height of each section is what Load subtracts when it hides that
		/// section, and the comment box accepts at most 255 characters.
		/// </summary>
		private void InitializeComponent() {
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.templateComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.commentLabel = new DevExpress.XtraEditors.LabelControl();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.templateLabel = new DevExpress.XtraEditors.LabelControl();
			this.paymentOptionsGroup = new DevExpress.XtraEditors.GroupControl();
			this.playmentAllAgentsCheck = new DevExpress.XtraEditors.CheckEdit();
			this.templatesPanelControl = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.templateComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paymentOptionsGroup)).BeginInit();
			this.paymentOptionsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.playmentAllAgentsCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.templatesPanelControl)).BeginInit();
			this.templatesPanelControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(307, 247);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// commentMemoEdit
			// 
			this.commentMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.commentMemoEdit.EditValue = "";
			this.commentMemoEdit.Location = new System.Drawing.Point(12, 137);
			this.commentMemoEdit.Name = "commentMemoEdit";
			this.commentMemoEdit.Properties.MaxLength = 255;
			this.commentMemoEdit.Size = new System.Drawing.Size(370, 102);
			this.commentMemoEdit.TabIndex = 3;
			// 
			// templateComboBoxEdit
			// 
			this.templateComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.templateComboBoxEdit.Location = new System.Drawing.Point(5, 22);
			this.templateComboBoxEdit.Name = "templateComboBoxEdit";
			this.templateComboBoxEdit.Properties.AllowFocused = false;
			this.templateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.templateComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.templateComboBoxEdit.Size = new System.Drawing.Size(370, 20);
			this.templateComboBoxEdit.TabIndex = 1;
			// 
			// commentLabel
			// 
			this.commentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.commentLabel.Location = new System.Drawing.Point(12, 119);
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.Size = new System.Drawing.Size(49, 13);
			this.commentLabel.TabIndex = 2;
			this.commentLabel.Text = "Comment:";
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Location = new System.Drawing.Point(226, 247);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 5;
			this.saveButton.Text = "OK";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// templateLabel
			// 
			this.templateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.templateLabel.Location = new System.Drawing.Point(5, 3);
			this.templateLabel.Name = "templateLabel";
			this.templateLabel.Size = new System.Drawing.Size(77, 13);
			this.templateLabel.TabIndex = 0;
			this.templateLabel.Text = "E-mail template:";
			// 
			// paymentOptionsGroup
			// 
			this.paymentOptionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.paymentOptionsGroup.Controls.Add(this.playmentAllAgentsCheck);
			this.paymentOptionsGroup.Location = new System.Drawing.Point(12, 7);
			this.paymentOptionsGroup.Name = "paymentOptionsGroup";
			this.paymentOptionsGroup.Size = new System.Drawing.Size(370, 64);
			this.paymentOptionsGroup.TabIndex = 0;
			this.paymentOptionsGroup.Text = "Payment Options";
			// 
			// playmentAllAgentsCheck
			// 
			this.playmentAllAgentsCheck.Location = new System.Drawing.Point(5, 25);
			this.playmentAllAgentsCheck.Name = "playmentAllAgentsCheck";
			this.playmentAllAgentsCheck.Properties.Caption = "Make payment to all sub-agents";
			this.playmentAllAgentsCheck.Size = new System.Drawing.Size(172, 19);
			this.playmentAllAgentsCheck.TabIndex = 0;
			// 
			// templatesPanelControl
			// 
			this.templatesPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.templatesPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.templatesPanelControl.Controls.Add(this.templateComboBoxEdit);
			this.templatesPanelControl.Controls.Add(this.templateLabel);
			this.templatesPanelControl.Location = new System.Drawing.Point(7, 72);
			this.templatesPanelControl.Name = "templatesPanelControl";
			this.templatesPanelControl.Size = new System.Drawing.Size(378, 45);
			this.templatesPanelControl.TabIndex = 1;
			// 
			// PaymentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 280);
			this.Controls.Add(this.templatesPanelControl);
			this.Controls.Add(this.paymentOptionsGroup);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.commentMemoEdit);
			this.Controls.Add(this.commentLabel);
			this.Controls.Add(this.saveButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.Name = "PaymentForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "PaymentForm";
			this.Load += new System.EventHandler(this.PaymentForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.templateComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paymentOptionsGroup)).EndInit();
			this.paymentOptionsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.playmentAllAgentsCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.templatesPanelControl)).EndInit();
			this.templatesPanelControl.ResumeLayout(false);
			this.templatesPanelControl.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
