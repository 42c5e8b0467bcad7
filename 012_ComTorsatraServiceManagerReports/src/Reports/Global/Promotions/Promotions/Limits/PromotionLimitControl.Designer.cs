using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	partial class PromotionLimitControl
	{
		private IContainer components;

		private HyperLinkEdit deleteHyperLinkEdit;

		private LabelControl labelControl;

		private TableLayoutPanel tableLayoutPanel;

		private PanelControl panelControl;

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
			this.deleteHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.labelControl = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			base.SuspendLayout();
			this.deleteHyperLinkEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.deleteHyperLinkEdit.EditValue = "Delete";
			this.deleteHyperLinkEdit.Location = new System.Drawing.Point(290, 2);
			this.deleteHyperLinkEdit.Name = "deleteHyperLinkEdit";
			this.deleteHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.deleteHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.deleteHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.deleteHyperLinkEdit.Size = new System.Drawing.Size(39, 18);
			this.deleteHyperLinkEdit.TabIndex = 1;
			this.deleteHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(deleteHyperLinkEdit_OpenLink);
			this.labelControl.Location = new System.Drawing.Point(3, 5);
			this.labelControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.labelControl.Name = "labelControl";
			this.labelControl.Size = new System.Drawing.Size(57, 13);
			this.labelControl.TabIndex = 0;
			this.labelControl.Text = "labelControl";
			this.tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel.Controls.Add(this.labelControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panelControl, 1, 0);
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel.Size = new System.Drawing.Size(278, 25);
			this.tableLayoutPanel.TabIndex = 0;
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl.Location = new System.Drawing.Point(64, 2);
			this.panelControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(213, 22);
			this.panelControl.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel);
			base.Controls.Add(this.deleteHyperLinkEdit);
			base.Name = "PromotionLimitControl";
			base.Size = new System.Drawing.Size(332, 25);
			((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
