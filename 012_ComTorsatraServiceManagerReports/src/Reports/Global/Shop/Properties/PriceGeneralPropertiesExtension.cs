/*
 * Formats price settings as display text. A Dia price shows its Amount with group separators and
 * no decimals, followed by the currency code of the wallet type marked Internal; other subtypes
 * throw TorsatraException.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties {
  internal static class PriceGeneralPropertiesExtension {
    public static string GetDescription(this PriceGeneralProperties props, BLSessionData sessionData) {
      switch(props) {
        case DiaPriceGeneralProperties dia:
          // Single throws unless exactly one wallet type has the Internal attribute.
          var walletTypeId = sessionData.GetWalletTypes(WalletAttribute.Internal).Single().Key;
          string currency = sessionData.ServerFormatProvider.GetWalletCurrencyCode(walletTypeId);
          // For example, under an en-US culture an Amount of 1500 prints as 1,500 followed by a
          // space and the currency code.
          return $"{dia.Amount:N0} {currency}";
        default:
          throw new TorsatraException($"Unknown price properties type: {props.GetType()}");
      }
    }
  }
}
