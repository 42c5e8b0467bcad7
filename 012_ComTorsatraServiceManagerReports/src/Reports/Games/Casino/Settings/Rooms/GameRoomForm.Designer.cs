
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    partial class GameRoomForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
                ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
                this.SuspendLayout();
                // 
                // GameRoomForm
                // 
                this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Black;
                this.warningLabel.Appearance.Options.UseForeColor = true;
                this.warningLabel.Location = new System.Drawing.Point(12, 365);
                this.warningLabel.Size = new System.Drawing.Size(337, 0);
                this.prevButton.Location = new System.Drawing.Point(705, 365);
                this.nextButton.Location = new System.Drawing.Point(786, 365);
                this.saveButton.Location = new System.Drawing.Point(883, 365);
                this.cancelButton.Location = new System.Drawing.Point(964, 365);
                this.tabControl.Location = new System.Drawing.Point(12, 12);
                this.tabControl.Size = new System.Drawing.Size(1027, 341);
                this.tabControl.TabIndex = 1;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1047, 400);
                this.Name = "GameRoomForm";
                this.Text = "GameRoomForm";
                ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
                this.ResumeLayout(false);

            }

    }
}
