using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	partial class FindMultiUsersLimitControl
	{
		private IContainer components;

		private LabelControl captionLabelControl;

		private HyperLinkEdit deleteHyperLinkEdit;

		private TableLayoutPanel tableLayoutPanel;

		private PopupContainerEdit popupContainerEdit;

		private SelectedObjectsControl selectedObjectsControl;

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
			this.captionLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.deleteHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
			this.selectedObjectsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.SelectedObjectsControl();
			((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
			base.SuspendLayout();
			this.captionLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.captionLabelControl.Location = new System.Drawing.Point(3, 6);
			this.captionLabelControl.Name = "captionLabelControl";
			this.captionLabelControl.Size = new System.Drawing.Size(41, 13);
			this.captionLabelControl.TabIndex = 4;
			this.captionLabelControl.Text = "Caption:";
			this.deleteHyperLinkEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.deleteHyperLinkEdit.EditValue = "Delete";
			this.deleteHyperLinkEdit.Location = new System.Drawing.Point(245, 4);
			this.deleteHyperLinkEdit.Name = "deleteHyperLinkEdit";
			this.deleteHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.deleteHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.deleteHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.deleteHyperLinkEdit.Size = new System.Drawing.Size(38, 18);
			this.deleteHyperLinkEdit.TabIndex = 5;
			this.deleteHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(deleteHyperLinkEdit_OpenLink);
			this.tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.deleteHyperLinkEdit, 2, 0);
			this.tableLayoutPanel.Controls.Add(this.captionLabelControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.popupContainerEdit, 1, 0);
			this.tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel.Size = new System.Drawing.Size(286, 26);
			this.tableLayoutPanel.TabIndex = 6;
			this.popupContainerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.popupContainerEdit.Location = new System.Drawing.Point(50, 3);
			this.popupContainerEdit.Name = "popupContainerEdit";
			this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.popupContainerEdit.Size = new System.Drawing.Size(189, 20);
			this.popupContainerEdit.TabIndex = 6;
			this.selectedObjectsControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.selectedObjectsControl.Location = new System.Drawing.Point(6, 35);
			this.selectedObjectsControl.Name = "selectedObjectsControl";
			this.selectedObjectsControl.Size = new System.Drawing.Size(280, 98);
			this.selectedObjectsControl.TabIndex = 7;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.selectedObjectsControl);
			base.Controls.Add(this.tableLayoutPanel);
			base.Name = "FindMultiUsersLimitControl";
			base.Size = new System.Drawing.Size(292, 136);
			((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
