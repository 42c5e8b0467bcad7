using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    partial class TicketToSpecificTournamentControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("MaintainabilityRules", "SA1509:Opening braces must not be preceded by blank line", Justification = "Generated code.")]
        private void InitializeComponent()
        {
            this.findTournamentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.expireDateTimeControl = new ExpireDateTimeControl();
            this.startingStackControl = new StartingStackControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // findTournamentLabelControl
            // 
            this.findTournamentLabelControl.Location = new System.Drawing.Point(9, 6);
            this.findTournamentLabelControl.Name = "findTournamentLabelControl";
            this.findTournamentLabelControl.Size = new System.Drawing.Size(83, 13);
            this.findTournamentLabelControl.TabIndex = 1;
            this.findTournamentLabelControl.Text = "Find tournament:";
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.popupContainerEdit.Location = new System.Drawing.Point(98, 3);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Size = new System.Drawing.Size(399, 20);
            this.popupContainerEdit.TabIndex = 2;
            // 
            // expireDateTimeControl
            // 
            this.expireDateTimeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.expireDateTimeControl.Location = new System.Drawing.Point(20, 60);
            this.expireDateTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.expireDateTimeControl.Name = "expireDateTimeControl";
            this.expireDateTimeControl.Size = new System.Drawing.Size(476, 44);
            this.expireDateTimeControl.TabIndex = 3;
            // 
            // startingStackControl
            // 
            this.startingStackControl.AutoSize = true;
            this.startingStackControl.Location = new System.Drawing.Point(20, 29);
            this.startingStackControl.Name = "startingStackControl";
            this.startingStackControl.Size = new System.Drawing.Size(420, 28);
            this.startingStackControl.TabIndex = 4;
            // 
            // TicketToSpecificTournamentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.startingStackControl);
            this.Controls.Add(this.expireDateTimeControl);
            this.Controls.Add(this.popupContainerEdit);
            this.Controls.Add(this.findTournamentLabelControl);
            this.Name = "TicketToSpecificTournamentControl";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(500, 86);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl findTournamentLabelControl;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;
        private ExpireDateTimeControl expireDateTimeControl;
        private StartingStackControl startingStackControl;
    }
}
