/*
 * Shared editing logic for bonus controls that set a money amount drawn from a chosen wallet
 * pocket. Subclasses supply the amount text box and the pocket combo box, then call
 * InitializeEditors to apply a currency mask and hook the selection handler. Init reads the bound
 * setting into the editors and fills the combo with one item per pocket. Save writes the editors
 * back into that same setting object. Selection changes are reported through the bean's wallet and
 * pocket callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletPocket;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount
{
  internal abstract class BaseAmountControl : BasePromoBonusControl
  {
    protected BaseAmountBonusSettingBean bean;
    protected BLBaseAmountBonusSetting setting;
    private IContainer components;

    protected BaseAmountControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The abstract editor properties are read here, so the subclass's editors must already exist.
    /// Each call adds another subscription of the selection handler.
    /// </summary>
    protected void InitializeEditors()
    {
      InitEdit(AmountTextEdit);
      InitEdit(AmountTypeComboBoxEdit);

      DevExpressControlHelper.SetTextEditMask(AmountTextEdit, LocalValidityMasks.Currency, true, true);

      AmountTypeComboBoxEdit.SelectedValueChanged += amountTypeComboBoxEdit_SelectedValueChanged;
    }

    #region Properties

    protected abstract TextEdit AmountTextEdit { get; }

    protected abstract ComboBoxEdit AmountTypeComboBoxEdit { get; }

    protected decimal? Amount
    {
      // A null edit value gives null, and otherwise the editor is expected to hold a boxed
      // decimal.
      get => (decimal?)AmountTextEdit.EditValue;
      set => AmountTextEdit.EditValue = value;
    }

    protected WalletPocketItem AmountType
    {
      get => (WalletPocketItem)AmountTypeComboBoxEdit.SelectedItem;
      set => AmountTypeComboBoxEdit.SelectedItem = value;
    }

    #endregion

    #region IBonusControl interface implementation

    public override void SetValidationProvider(DXValidationProvider validationProvider)
    {
      base.SetValidationProvider(validationProvider);

      validationProvider.SetValidationRule(AmountTextEdit, new RequiredNullValidationRule());
      validationProvider.SetValidationRule(AmountTypeComboBoxEdit, new RequiredValidationRule());
    }

    /// <summary>
    /// Both arguments are cast to the amount-specific types, so a bean or setting of any other kind
    /// throws InvalidCastException.
    /// </summary>
    public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
    {
      this.bean = (BaseAmountBonusSettingBean)bean;
      setting = (BLBaseAmountBonusSetting)bean.BonusSetting;

      Money? amount = setting.Amount;

      if (amount != null)
      {
        Amount = amount.Value.Value;
      }

      // Fallbacks apply when nothing is stored. With no amount type, the Cash pocket is used. With
      // no amount, the default wallet is used. For example, a new setting preselects the pocket
      // whose pocket id is Cash and whose wallet id is DefaultWalletId.
      BLBaseGUID pocketId = setting.AmountType ?? promoRewardsBean.PromoWalletPocketTypes.Cash;
      BLBaseGUID walletId = amount?.Wallet ?? promoRewardsBean.DefaultWalletId;

      var pockets = new List<WalletPocketItem>();
      WalletPocketItem selectedPocket = null;

      foreach (WalletPocket walletPocket in this.bean.WalletPockets)
      {
        var item = new WalletPocketItem(walletPocket);

        pockets.Add(item);

        // A pocket is preselected only when both its pocket id and its wallet id match. If several
        // pockets match, the last one wins. If none match, the combo has no selection.
        if (pocketId != null && pocketId.Equals(walletPocket.PocketId) && walletId != null &&
            walletId.Equals(walletPocket.WalletId))
        {
          selectedPocket = item;
        }
      }

      AmountTypeComboBoxEdit.Properties.Items.Clear();
      AmountTypeComboBoxEdit.Properties.Items.AddRange(pockets);

      AmountType = selectedPocket;
    }

    /// <summary>
    /// Reports the wallet id first and then the pocket id. A cleared selection sends nothing, so
    /// the callbacks only ever receive a real pocket.
    /// </summary>
    private void amountTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
    {
      if (AmountType == null)
      {
        return;
      }

      WalletPocket pocket = AmountType.WalletPocket;

      bean.WalletChanged?.Invoke(pocket.WalletId);
      bean.PocketChanged?.Invoke(pocket.PocketId);
    }

    /// <summary>
    /// Both editors must hold values, otherwise ArgumentNullException is thrown before the setting
    /// is touched. The wallet is taken from the chosen pocket, not from the previously stored
    /// amount.
    /// </summary>
    public override void Save()
    {
      if (Amount == null)
      {
        throw new ArgumentNullException(nameof(Amount));
      }

      if (AmountType == null)
      {
        throw new ArgumentNullException("SelectedFlatAmountType");
      }

      WalletPocket pocket = AmountType.WalletPocket;

      setting.Amount = new Money(Amount.Value, pocket.WalletId, false);
      setting.AmountType = pocket.PocketId;
    }

    #endregion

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
      components = new System.ComponentModel.Container();
      AutoScaleMode = AutoScaleMode.Font;
    }
  }
}
