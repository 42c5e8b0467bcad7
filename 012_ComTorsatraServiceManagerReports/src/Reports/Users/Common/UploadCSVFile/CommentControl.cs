/*
 * A Windows Forms user control for the comment attached to all upload operations, with a check box
 * that asks for a user notification. The getters read the current editor values. Clear and
 * AllignVerticalSize make their changes through Invoke on the control's thread.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	public class CommentControl : BaseInvokeControl
	{
		private IContainer components;
		private LabelControl commentLabelControl;
		private MemoEdit commentMemoEdit;
		private CheckEdit sendNotificationCheckEdit;

		public string Comment => commentMemoEdit.Text;
		public bool SendUserNotification => sendNotificationCheckEdit.Checked;

		public CommentControl()
		{
			InitializeComponent();
		}

		public void Clear()
		{
			// Both fields are reset inside one invoked delegate, so callers on any thread can
			// clear the control.
			Invoke(new MethodInvoker(
				delegate
				{
					commentMemoEdit.Text = string.Empty;
					sendNotificationCheckEdit.Checked = false;
				}));
		}

		public void AllignVerticalSize(Control control)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// Grows the given control by this control's height. For example, a 300-pixel
					// control becomes 420 pixels at the default height of 120.
					control.Height += this.Height;
				}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			commentLabelControl = new LabelControl();
			commentMemoEdit = new MemoEdit();
			sendNotificationCheckEdit = new CheckEdit();
			((ISupportInitialize)commentMemoEdit.Properties).BeginInit();
			((ISupportInitialize)sendNotificationCheckEdit.Properties).BeginInit();
			SuspendLayout();
			commentLabelControl.Location = new System.Drawing.Point(4, 4);
			commentLabelControl.Name = "commentLabelControl";
			commentLabelControl.Size = new System.Drawing.Size(202, 13);
			commentLabelControl.TabIndex = 0;
			commentLabelControl.Text = "Comment (will be added to all operations):";
			commentMemoEdit.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
			commentMemoEdit.Location = new System.Drawing.Point(4, 24);
			commentMemoEdit.Name = "commentMemoEdit";
			commentMemoEdit.Size = new System.Drawing.Size(375, 60);
			commentMemoEdit.TabIndex = 1;
			sendNotificationCheckEdit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			sendNotificationCheckEdit.Location = new System.Drawing.Point(4, 91);
			sendNotificationCheckEdit.Name = "sendNotificationCheckEdit";
			sendNotificationCheckEdit.Properties.AutoWidth = true;
			sendNotificationCheckEdit.Properties.Caption = "Send user notification";
			sendNotificationCheckEdit.Size = new System.Drawing.Size(126, 19);
			sendNotificationCheckEdit.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(sendNotificationCheckEdit);
			Controls.Add(commentMemoEdit);
			Controls.Add(commentLabelControl);
			MinimumSize = new System.Drawing.Size(382, 120);
			Name = "CommentControl";
			Size = new System.Drawing.Size(382, 120);
			((ISupportInitialize)commentMemoEdit.Properties).EndInit();
			((ISupportInitialize)sendNotificationCheckEdit.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
