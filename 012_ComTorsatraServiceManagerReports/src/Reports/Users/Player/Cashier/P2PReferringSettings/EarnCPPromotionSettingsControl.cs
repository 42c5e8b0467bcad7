/*
 * Edits the Earn CP step of a promotion, binding a PromotionSettingBean to a target amount editor,
 * an expiration control and two bonus controls, one for the referred player and one for the
 * referrer. The host calls SetValidationProvider and Init. Init registers UpdateGUIAfterLoading on
 * the bean. When data has loaded, that callback fills the amount and the expiration control on the
 * UI thread. Save writes the amount back to the bean, asks each child control to save, and always
 * reports success.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
  internal class EarnCPPromotionSettingsControl : BaseInvokeControl, IPromotionSettingControl
  {
    private PromotionSettingBean bean;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    private DevExpress.XtraEditors.LabelControl titleLabelControl;
    private System.Windows.Forms.FlowLayoutPanel targetCPAmountFlowLayoutPanel;
    private DevExpress.XtraEditors.LabelControl targetCPAmountLabelControl;
    private DevExpress.XtraEditors.TextEdit targetCPAmountTextEdit;
    private DevExpress.XtraEditors.LabelControl compPointsLabelControl;
    private System.Windows.Forms.FlowLayoutPanel bonusesFlowLayoutPanel;
    private DevExpress.XtraEditors.GroupControl referredPlayerBonusesGroupControl;
    private BonusSettingsControl referredPlayerBonusSettingsControl;
    private DevExpress.XtraEditors.GroupControl referrerBonusesGroupControl;
    private BonusSettingsControl referrerBonusSettingsControl;
    private PromotionExpirationControl promotionExpirationControl;

    public EarnCPPromotionSettingsControl()
    {
      InitializeComponent();
      // Applied after InitializeComponent because the editor does not exist before it; the mask
      // restricts what the amount editor accepts.
      targetCPAmountTextEdit.SetTextEditMask(LocalValidityMasks.Integer6);
    }

    /// <summary>
    /// The getter unboxes EditValue as an int, so the editor must hold an integer when read; the
    /// setter truncates the decimal toward zero, so 12.7 becomes 12.
    /// </summary>
    private decimal TargetCpAmount
    {
      get => (int) targetCPAmountTextEdit.EditValue;
      set => targetCPAmountTextEdit.EditValue = (int) value;
    }

    public void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
    {
      this.validationProvider = validationProvider;
      promotionExpirationControl.SetValidationProvider(validationProvider);
      // The null rule is registered only here, so the amount editor is not checked until a
      // provider has been supplied.
      validationProvider.SetValidationRule(targetCPAmountTextEdit, new NullValidationRule());
    }

    public void Init(PromotionSettingBean bean)
    {
      this.bean = bean;
      titleLabelControl.Text = $"<b>{bean.Index}. Earn CP</b> Referred player should earn specified amount of comp points";
      // Plain assignment replaces any callback already stored on the bean with this control's
      // handler.
      bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
      referredPlayerBonusSettingsControl.Init(bean.ReferredBonusesSettings);
      referrerBonusSettingsControl.Init(bean.ReferrerBonusesSettings);
    }

    private void UpdateGUIAfterLoading(bool isLoaded)
    {
      // Invoke runs the body on the thread that owns the control, so the callback can be raised
      // from another thread; nothing changes when isLoaded is false.
      Invoke(new MethodInvoker(()=>
                               {
                                 if (isLoaded)
                                 {
                                   TargetCpAmount = bean.CompPointsAmount;
                                   promotionExpirationControl.Init(bean.PromotionExpirationBean);
                                 }
                               }));
    }
    public bool Save()
    {
      bean.CompPointsAmount = TargetCpAmount;
      promotionExpirationControl.Save();
      referredPlayerBonusSettingsControl.Save();
      referrerBonusSettingsControl.Save();
      return true;
    }

    private void targetCPAmountTextEdit_Validated(
      object sender,
      EventArgs e)
    {
      // Re-validates the editor once focus leaves it, using the provider stored by
      // SetValidationProvider.
      validationProvider.Validate((Control)sender);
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
      this.titleLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.targetCPAmountFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.targetCPAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.targetCPAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.compPointsLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.promotionExpirationControl = new PromotionExpirationControl();
      this.bonusesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.referredPlayerBonusesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.referredPlayerBonusSettingsControl = new BonusSettingsControl();
      this.referrerBonusesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.referrerBonusSettingsControl = new BonusSettingsControl();
      this.flowLayoutPanel.SuspendLayout();
      this.targetCPAmountFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.targetCPAmountTextEdit.Properties)).BeginInit();
      this.bonusesFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referredPlayerBonusesGroupControl)).BeginInit();
      this.referredPlayerBonusesGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referrerBonusesGroupControl)).BeginInit();
      this.referrerBonusesGroupControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // flowLayoutPanel
      // 
      this.flowLayoutPanel.Controls.Add(this.titleLabelControl);
      this.flowLayoutPanel.Controls.Add(this.targetCPAmountFlowLayoutPanel);
      this.flowLayoutPanel.Controls.Add(this.promotionExpirationControl);
      this.flowLayoutPanel.Controls.Add(this.bonusesFlowLayoutPanel);
      this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.flowLayoutPanel.Name = "flowLayoutPanel";
      this.flowLayoutPanel.Size = new System.Drawing.Size(653, 193);
      this.flowLayoutPanel.TabIndex = 0;
      // 
      // titleLabelControl
      // 
      this.titleLabelControl.AllowHtmlString = true;
      this.titleLabelControl.Location = new System.Drawing.Point(15, 3);
      this.titleLabelControl.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.titleLabelControl.Name = "titleLabelControl";
      this.titleLabelControl.Size = new System.Drawing.Size(337, 13);
      this.titleLabelControl.TabIndex = 0;
      this.titleLabelControl.Text = "<b>Earn CP</b> Referred player should earn specified amount of comp points";
      // 
      // targetCPAmountFlowLayoutPanel
      // 
      this.targetCPAmountFlowLayoutPanel.Controls.Add(this.targetCPAmountLabelControl);
      this.targetCPAmountFlowLayoutPanel.Controls.Add(this.targetCPAmountTextEdit);
      this.targetCPAmountFlowLayoutPanel.Controls.Add(this.compPointsLabelControl);
      this.targetCPAmountFlowLayoutPanel.Location = new System.Drawing.Point(30, 19);
      this.targetCPAmountFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.targetCPAmountFlowLayoutPanel.Name = "targetCPAmountFlowLayoutPanel";
      this.targetCPAmountFlowLayoutPanel.Size = new System.Drawing.Size(517, 26);
      this.targetCPAmountFlowLayoutPanel.TabIndex = 1;
      // 
      // targetCPAmountLabelControl
      // 
      this.targetCPAmountLabelControl.Location = new System.Drawing.Point(3, 6);
      this.targetCPAmountLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.targetCPAmountLabelControl.Name = "targetCPAmountLabelControl";
      this.targetCPAmountLabelControl.Size = new System.Drawing.Size(91, 13);
      this.targetCPAmountLabelControl.TabIndex = 0;
      this.targetCPAmountLabelControl.Text = "Target CP amount:";
      // 
      // targetCPAmountTextEdit
      // 
      this.targetCPAmountTextEdit.Location = new System.Drawing.Point(100, 3);
      this.targetCPAmountTextEdit.Name = "targetCPAmountTextEdit";
      this.targetCPAmountTextEdit.Size = new System.Drawing.Size(47, 20);
      this.targetCPAmountTextEdit.TabIndex = 1;
      this.targetCPAmountTextEdit.Validated += new System.EventHandler(this.targetCPAmountTextEdit_Validated);
      // 
      // compPointsLabelControl
      // 
      this.compPointsLabelControl.Location = new System.Drawing.Point(153, 6);
      this.compPointsLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.compPointsLabelControl.Name = "compPointsLabelControl";
      this.compPointsLabelControl.Size = new System.Drawing.Size(13, 13);
      this.compPointsLabelControl.TabIndex = 2;
      this.compPointsLabelControl.Text = "CP";
      // 
      // promotionExpirationControl
      // 
      this.promotionExpirationControl.Location = new System.Drawing.Point(30, 48);
      this.promotionExpirationControl.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
      this.promotionExpirationControl.Name = "promotionExpirationControl";
      this.promotionExpirationControl.Size = new System.Drawing.Size(609, 26);
      this.promotionExpirationControl.TabIndex = 4;
      // 
      // bonusesFlowLayoutPanel
      // 
      this.bonusesFlowLayoutPanel.Controls.Add(this.referredPlayerBonusesGroupControl);
      this.bonusesFlowLayoutPanel.Controls.Add(this.referrerBonusesGroupControl);
      this.bonusesFlowLayoutPanel.Location = new System.Drawing.Point(30, 77);
      this.bonusesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.bonusesFlowLayoutPanel.Name = "bonusesFlowLayoutPanel";
      this.bonusesFlowLayoutPanel.Size = new System.Drawing.Size(612, 111);
      this.bonusesFlowLayoutPanel.TabIndex = 3;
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
      // EarnCPPromotionSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.flowLayoutPanel);
      this.Name = "EarnCPPromotionSettingsControl";
      this.Size = new System.Drawing.Size(653, 193);
      this.flowLayoutPanel.ResumeLayout(false);
      this.flowLayoutPanel.PerformLayout();
      this.targetCPAmountFlowLayoutPanel.ResumeLayout(false);
      this.targetCPAmountFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.targetCPAmountTextEdit.Properties)).EndInit();
      this.bonusesFlowLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.referredPlayerBonusesGroupControl)).EndInit();
      this.referredPlayerBonusesGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.referrerBonusesGroupControl)).EndInit();
      this.referrerBonusesGroupControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
