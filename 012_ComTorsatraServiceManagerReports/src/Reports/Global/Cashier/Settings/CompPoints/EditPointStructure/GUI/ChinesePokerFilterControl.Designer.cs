namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    partial class ChinesePokerFilterControl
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

        private void InitializeComponent()
        {
            this.minMaxFilterControl = new MinMaxFilterControl();
            this.gamesList = new CheckListInGroup();
            this.seatsList = new CheckListInGroup();
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // entityNameLabel
            // 
            this.entityNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.entityNameLabel.Location = new System.Drawing.Point(3, 98);
            this.entityNameLabel.TabIndex = 3;
            // 
            // entityNameTE
            // 
            this.entityNameTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.entityNameTE.Location = new System.Drawing.Point(3, 118);
            this.entityNameTE.Size = new System.Drawing.Size(440, 20);
            this.entityNameTE.TabIndex = 4;
            // 
            // minMaxFilterControl
            // 
            this.minMaxFilterControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minMaxFilterControl.Location = new System.Drawing.Point(301, 4);
            this.minMaxFilterControl.MaxValue = null;
            this.minMaxFilterControl.MinValue = null;
            this.minMaxFilterControl.Name = "minMaxFilterControl";
            this.minMaxFilterControl.ReadOnly = false;
            this.minMaxFilterControl.Size = new System.Drawing.Size(142, 82);
            this.minMaxFilterControl.TabIndex = 2;
            // 
            // gamesList
            // 
            this.gamesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gamesList.GroupText = "Game";
            this.gamesList.Location = new System.Drawing.Point(152, 3);
            this.gamesList.Name = "gamesList";
            this.gamesList.ReadOnly = false;
            this.gamesList.Size = new System.Drawing.Size(143, 83);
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
            this.seatsList.Size = new System.Drawing.Size(143, 83);
            this.seatsList.TabIndex = 0;
            // 
            // ChinesePokerFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.minMaxFilterControl);
            this.Controls.Add(this.gamesList);
            this.Controls.Add(this.seatsList);
            this.Name = "ChinesePokerFilterControl";
            this.Size = new System.Drawing.Size(447, 140);
            this.Controls.SetChildIndex(this.seatsList, 0);
            this.Controls.SetChildIndex(this.gamesList, 0);
            this.Controls.SetChildIndex(this.minMaxFilterControl, 0);
            this.Controls.SetChildIndex(this.entityNameLabel, 0);
            this.Controls.SetChildIndex(this.entityNameTE, 0);
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MinMaxFilterControl minMaxFilterControl;
        private CheckListInGroup gamesList;
        private CheckListInGroup seatsList;
    }
}
