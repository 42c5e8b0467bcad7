/*
 * Edits the Sign-up step of a promotion: a title numbered from the bean, an administrator-approval
 * checkbox, and two bonus controls for the referred player and the referrer. Init stores the bean,
 * subscribes to its loading callback and initialises the bonus controls. The callback sets the
 * checkbox from the bean once data has loaded. Save writes the checkbox back, saves both bonus
 * controls and always returns true.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
  internal class GiveBonusPromotionSettingControl : BaseInvokeControl, IPromotionSettingControl
  {
    private PromotionSettingBean bean;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    private DevExpress.XtraEditors.LabelControl singUpLabelControl;
    private System.Windows.Forms.FlowLayoutPanel bonusesFlowLayoutPanel;
    private DevExpress.XtraEditors.GroupControl referredPlayerBonusesGroupControl;
    private BonusSettingsControl referredPlayerBonusSettingsControl;
    private DevExpress.XtraEditors.GroupControl referrerBonusesGroupControl;
    private BonusSettingsControl referrerBonusSettingsControl;
    private DevExpress.XtraEditors.CheckEdit needAdministratorsApprovalCheckEdit;

    public GiveBonusPromotionSettingControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Has no body: none of this control's editors are registered with a validation provider.
    /// </summary>
    public void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
    {

    }

    public void Init(PromotionSettingBean bean)
    {
      this.bean = bean;
      singUpLabelControl.Text = $"<b>{bean.Index}. Sign-up</b> Referred player should register an account";
      // Uses += so the handler is added alongside any callback already on the bean; calling Init
      // twice with one bean adds it twice.
      bean.UpdateGUIAfterLoading += UpdateGUIAfterLoading;
      referredPlayerBonusSettingsControl.Init(bean.ReferredBonusesSettings);
      referrerBonusSettingsControl.Init(bean.ReferrerBonusesSettings);
    }

    private void UpdateGUIAfterLoading(bool isLoaded)
    {
      // The checkbox is updated through Invoke on the control's own thread, and only when loading
      // succeeded.
      Invoke(new MethodInvoker(()=>
                               {
                                 if (isLoaded)
                                 {
                                   needAdministratorsApprovalCheckEdit.Checked = bean.NeedAdministratorsApproval;
                                 }
                               }));
    }

    public bool Save()
    {
      bean.NeedAdministratorsApproval = needAdministratorsApprovalCheckEdit.Checked;
      referredPlayerBonusSettingsControl.Save();
      referrerBonusSettingsControl.Save();
      return true;
    }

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
      this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.singUpLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.bonusesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.referredPlayerBonusesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.referredPlayerBonusSettingsControl = new BonusSettingsControl();
      this.referrerBonusesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.referrerBonusSettingsControl = new BonusSettingsControl();
      this.needAdministratorsApprovalCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.flowLayoutPanel.SuspendLayout();
      this.bonusesFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referredPlayerBonusesGroupControl)).BeginInit();
      this.referredPlayerBonusesGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referrerBonusesGroupControl)).BeginInit();
      this.referrerBonusesGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.needAdministratorsApprovalCheckEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // flowLayoutPanel
      // 
      this.flowLayoutPanel.Controls.Add(this.singUpLabelControl);
      this.flowLayoutPanel.Controls.Add(this.needAdministratorsApprovalCheckEdit);
      this.flowLayoutPanel.Controls.Add(this.bonusesFlowLayoutPanel);
      this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.flowLayoutPanel.Name = "flowLayoutPanel";
      this.flowLayoutPanel.Size = new System.Drawing.Size(653, 166);
      this.flowLayoutPanel.TabIndex = 1;
      // 
      // singUpLabelControl
      // 
      this.singUpLabelControl.AllowHtmlString = true;
      this.singUpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.singUpLabelControl.Location = new System.Drawing.Point(15, 3);
      this.singUpLabelControl.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.singUpLabelControl.Name = "singUpLabelControl";
      this.singUpLabelControl.Size = new System.Drawing.Size(627, 13);
      this.singUpLabelControl.TabIndex = 7;
      this.singUpLabelControl.Text = "<b>Sign-up</b> Referred player should register an account";
      // 
      // bonusesFlowLayoutPanel
      // 
      this.bonusesFlowLayoutPanel.Controls.Add(this.referredPlayerBonusesGroupControl);
      this.bonusesFlowLayoutPanel.Controls.Add(this.referrerBonusesGroupControl);
      this.bonusesFlowLayoutPanel.Location = new System.Drawing.Point(30, 44);
      this.bonusesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.bonusesFlowLayoutPanel.Name = "bonusesFlowLayoutPanel";
      this.bonusesFlowLayoutPanel.Size = new System.Drawing.Size(612, 111);
      this.bonusesFlowLayoutPanel.TabIndex = 10;
      // 
      // referredPlayerBonusesGroupControl
      // 
      this.referredPlayerBonusesGroupControl.Controls.Add(this.referredPlayerBonusSettingsControl);
      this.referredPlayerBonusesGroupControl.Location = new System.Drawing.Point(3, 3);
      this.referredPlayerBonusesGroupControl.Name = "referredPlayerBonusesGroupControl";
      this.referredPlayerBonusesGroupControl.Size = new System.Drawing.Size(300, 105);
      this.referredPlayerBonusesGroupControl.TabIndex = 0;
      this.referredPlayerBonusesGroupControl.Text = "Referred player bonuses";
      // 
      // referredPlayerBonusSettingsControl
      // 
      this.referredPlayerBonusSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.referredPlayerBonusSettingsControl.Location = new System.Drawing.Point(2, 21);
      this.referredPlayerBonusSettingsControl.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.referredPlayerBonusSettingsControl.Name = "referredPlayerBonusSettingsControl";
      this.referredPlayerBonusSettingsControl.Size = new System.Drawing.Size(296, 82);
      this.referredPlayerBonusSettingsControl.TabIndex = 0;
      // 
      // referrerBonusesGroupControl
      // 
      this.referrerBonusesGroupControl.Controls.Add(this.referrerBonusSettingsControl);
      this.referrerBonusesGroupControl.Location = new System.Drawing.Point(309, 3);
      this.referrerBonusesGroupControl.Name = "referrerBonusesGroupControl";
      this.referrerBonusesGroupControl.Size = new System.Drawing.Size(300, 105);
      this.referrerBonusesGroupControl.TabIndex = 1;
      this.referrerBonusesGroupControl.Text = "Referrer bonuses";
      // 
      // referrerBonusSettingsControl
      // 
      this.referrerBonusSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.referrerBonusSettingsControl.Location = new System.Drawing.Point(2, 21);
      this.referrerBonusSettingsControl.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.referrerBonusSettingsControl.Name = "referrerBonusSettingsControl";
      this.referrerBonusSettingsControl.Size = new System.Drawing.Size(296, 82);
      this.referrerBonusSettingsControl.TabIndex = 0;
      // 
      // needAdministratorsApprovalCheckEdit
      // 
      this.needAdministratorsApprovalCheckEdit.Location = new System.Drawing.Point(30, 22);
      this.needAdministratorsApprovalCheckEdit.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
      this.needAdministratorsApprovalCheckEdit.Name = "needAdministratorsApprovalCheckEdit";
      this.needAdministratorsApprovalCheckEdit.Properties.AutoWidth = true;
      this.needAdministratorsApprovalCheckEdit.Properties.Caption = "Need administrator's approval";
      this.needAdministratorsApprovalCheckEdit.Size = new System.Drawing.Size(165, 19);
      this.needAdministratorsApprovalCheckEdit.TabIndex = 11;
      // 
      // GiveBonusPromotionSettingControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.flowLayoutPanel);
      this.Name = "GiveBonusPromotionSettingControl";
      this.Size = new System.Drawing.Size(653, 166);
      this.flowLayoutPanel.ResumeLayout(false);
      this.flowLayoutPanel.PerformLayout();
      this.bonusesFlowLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.referredPlayerBonusesGroupControl)).EndInit();
      this.referredPlayerBonusesGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.referrerBonusesGroupControl)).EndInit();
      this.referrerBonusesGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.needAdministratorsApprovalCheckEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
