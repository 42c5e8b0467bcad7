using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal partial class GameClientsAppearanceForm
{
    private System.ComponentModel.IContainer? components = null;
        
    private DevExpress.XtraEditors.SimpleButton saveButton = null!;
    private DevExpress.XtraEditors.SimpleButton cancelButton = null!;
    private DevExpress.XtraTab.XtraTabControl facesTabControl = null!;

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
        saveButton = new DevExpress.XtraEditors.SimpleButton();
        cancelButton = new DevExpress.XtraEditors.SimpleButton();
        facesTabControl = new DevExpress.XtraTab.XtraTabControl();
        ((System.ComponentModel.ISupportInitialize)(facesTabControl)).BeginInit();
        SuspendLayout();
            
        saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        saveButton.Location = new System.Drawing.Point(680, 533);
        saveButton.Name = "saveButton";
        saveButton.Size = new System.Drawing.Size(75, 23);
        saveButton.TabIndex = 0;
        saveButton.Text = "Save";
        saveButton.Click += saveButton_Click;
            
        cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        cancelButton.Location = new System.Drawing.Point(761, 533);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = "Cancel";
        cancelButton.Click += cancelButton_Click;
            
        facesTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        facesTabControl.Location = new System.Drawing.Point(12, 12);
        facesTabControl.Name = "facesTabControl";
        facesTabControl.Size = new System.Drawing.Size(824, 515);
        facesTabControl.TabIndex = 2;
        facesTabControl.SelectedPageChanging += facesTabControl_SelectedPageChanging;
            
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(848, 568);
        Controls.Add(facesTabControl);
        Controls.Add(cancelButton);
        Controls.Add(saveButton);
        IconOptions.ShowIcon = false;
        IconOptions.ShowIcon = false;
        MinimumSize = new System.Drawing.Size(850, 600);
        Name = "GameClientsAppearanceForm";
        Text =  "Game client appearance";
        ((System.ComponentModel.ISupportInitialize)(facesTabControl)).EndInit();
        ResumeLayout(false);
    }
}
