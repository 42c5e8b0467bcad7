namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

partial class EditAgentRevenueSettingsForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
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
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.agentRevenueSettingsControl = new AgentRevenueSettingsControl();
        this.SuspendLayout();
        // 
        // saveSimpleButton
        // 
        this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.saveSimpleButton.Location = new System.Drawing.Point(214, 378);
        this.saveSimpleButton.Name = "saveSimpleButton";
        this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
        this.saveSimpleButton.TabIndex = 1;
        this.saveSimpleButton.Text = "Save";
        this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
        // 
        // cancelSimpleButton
        // 
        this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
        this.cancelSimpleButton.Location = new System.Drawing.Point(295, 378);
        this.cancelSimpleButton.Name = "cancelSimpleButton";
        this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
        this.cancelSimpleButton.TabIndex = 2;
        this.cancelSimpleButton.Text = "Cancel";
        this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
        // 
        // agentRevenueSettingsControl
        // 
        this.agentRevenueSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.agentRevenueSettingsControl.Location = new System.Drawing.Point(12, 12);
        this.agentRevenueSettingsControl.Name = "agentRevenueSettingsControl";
        this.agentRevenueSettingsControl.Size = new System.Drawing.Size(358, 353);
        this.agentRevenueSettingsControl.TabIndex = 0;
        // 
        // EditAgentRevenueSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(382, 413);
        this.Controls.Add(this.agentRevenueSettingsControl);
        this.Controls.Add(this.cancelSimpleButton);
        this.Controls.Add(this.saveSimpleButton);
        this.MaximizeBox = false;
        this.Name = "AgentRevenueSettingsForm";
        this.ShowIcon = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.Text = "AgentRevenueSettingsForm";
        this.Load += new System.EventHandler(this.AgentRevenueSettingsForm_Load);
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
    private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
    private AgentRevenueSettingsControl agentRevenueSettingsControl;
}
