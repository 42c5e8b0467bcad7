using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    partial class RummyFilterControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.minMaxFilterControl = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI.MinMaxFilterControl();
            this.gamesList = new CheckListInGroup();
            this.seatsList = new CheckListInGroup();
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // entityNameLabel
            // 
            this.entityNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.entityNameLabel.Location = new System.Drawing.Point(6, 107);
            this.entityNameLabel.TabIndex = 3;
            // 
            // entityNameTE
            // 
            this.entityNameTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.entityNameTE.Location = new System.Drawing.Point(3, 126);
            this.entityNameTE.Size = new System.Drawing.Size(590, 20);
            this.entityNameTE.TabIndex = 4;
            // 
            // minMaxFilterControl
            // 
            this.minMaxFilterControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minMaxFilterControl.Location = new System.Drawing.Point(435, 3);
            this.minMaxFilterControl.MaxValue = null;
            this.minMaxFilterControl.MinValue = null;
            this.minMaxFilterControl.Name = "minMaxFilterControl";
            this.minMaxFilterControl.ReadOnly = false;
            this.minMaxFilterControl.Size = new System.Drawing.Size(158, 83);
            this.minMaxFilterControl.TabIndex = 2;
            // 
            // gamesList
            // 
            this.gamesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gamesList.GroupText = "Game";
            this.gamesList.Location = new System.Drawing.Point(183, 3);
            this.gamesList.Name = "gamesList";
            this.gamesList.ReadOnly = false;
            this.gamesList.Size = new System.Drawing.Size(246, 83);
            this.gamesList.TabIndex = 1;
            // 
            // seatsList
            // 
            this.seatsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.seatsList.GroupText = "Seats";
            this.seatsList.Location = new System.Drawing.Point(3, 3);
            this.seatsList.Name = "seatsList";
            this.seatsList.ReadOnly = false;
            this.seatsList.Size = new System.Drawing.Size(174, 83);
            this.seatsList.TabIndex = 0;
            // 
            // RummyFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.minMaxFilterControl);
            this.Controls.Add(this.gamesList);
            this.Controls.Add(this.seatsList);
            this.Name = "RummyFilterControl";
            this.Size = new System.Drawing.Size(598, 147);
            this.Controls.SetChildIndex(this.entityNameLabel, 0);
            this.Controls.SetChildIndex(this.entityNameTE, 0);
            this.Controls.SetChildIndex(this.seatsList, 0);
            this.Controls.SetChildIndex(this.gamesList, 0);
            this.Controls.SetChildIndex(this.minMaxFilterControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MinMaxFilterControl minMaxFilterControl;
        private CheckListInGroup gamesList;
        private CheckListInGroup seatsList;
    }
}
