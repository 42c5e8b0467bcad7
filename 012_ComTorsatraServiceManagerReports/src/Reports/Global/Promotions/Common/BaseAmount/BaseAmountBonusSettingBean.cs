/*
 * Carries the wallet pockets offered to an amount-based bonus editor, plus a callback that
 * receives the wallet id whenever the user picks a pocket.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletPocket;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount
{
  internal class BaseAmountBonusSettingBean : BaseBonusSettingBean
  {
    public IReadOnlyList<WalletPocket> WalletPockets { get; set; }

    public Action<BLBaseGUID> WalletChanged { get; set; }
  }
}
