/*
 * Formats product settings for display. A Clc product shows its Amount with N0 grouping and no
 * decimals, followed by the currency code of the wallet type flagged Clans; unknown subtypes throw
 * TorsatraException.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties {
  internal static class ProductGeneralPropertiesExtension {
    public static string GetDescription(this ProductGeneralProperties props, BLSessionData sessionData) {
      switch(props) {
        case ClcProductGeneralProperties dia:
          // Single throws if no wallet type, or more than one, carries the Clans attribute.
          var walletTypeId = sessionData.GetWalletTypes(WalletAttribute.Clans).Single().Key;
          string currency = sessionData.ServerFormatProvider.GetWalletCurrencyCode(walletTypeId);
          return $"{dia.Amount:N0} {currency}";
        default:
          throw new TorsatraException($"Unknown product properties type: {props.GetType()}");
      }
    }
  }
}
