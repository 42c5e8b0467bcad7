/*
 * Maps P2P promotion settings between transport objects and business-logic objects in both
 * directions. GetSettings wraps each transport item in the matching BL type, and PrepareSettings
 * turns BL items back into transport objects through their CreateTransport method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
  internal static class P2PPromotionSettingsTransportConverter
  {
    public static IReadOnlyList<BLBaseP2PPromotionSetting> GetSettings(TAbstractP2pPromotionSetting[] promotionSettings,
                                                                       IServer                       server)
    {
      // A null array becomes an empty list, so callers can enumerate the result without a null
      // check.
      if (promotionSettings == null)
      {
        return new List<BLBaseP2PPromotionSetting>();
      }
      return promotionSettings.Select(promotionSetting=>Convert(promotionSetting, server))
                              .ToList();
    }

    private static BLBaseP2PPromotionSetting Convert(TAbstractP2pPromotionSetting promotionSetting,
                                                     IServer                        server)
    {
      switch (promotionSetting)
      {
        case TP2pAccumulativeDepositPromotionSetting promotionSettingWithDeposit:          
          return new BLP2PAccumulativeDepositPromotionSetting(promotionSettingWithDeposit, server);       
        case TP2pEarnedCpPromotionSetting promotionSettingWithCp:
           return new BLP2PEarnedCpPromotionSetting(promotionSettingWithCp, server);        
        case TP2pGiveBonusPromotionSetting onBoardPromotionSetting:
          return new BLP2PGiveBonusPromotionSetting(promotionSetting, server);        
        // Type patterns never match null, so a null element also lands here and throws, as does
        // any unlisted subclass.
        default:
          throw new ArgumentOutOfRangeException(nameof(promotionSetting));        
      }
    }

    public static TAbstractP2pPromotionSetting[] PrepareSettings(IReadOnlyList<BLBaseP2PPromotionSetting> promotionSettings)
    {
      // An empty list is sent as null, the reverse of GetSettings, which reads null as empty.
      if (!promotionSettings.Any())
      {
        return null;
      }
      return promotionSettings.Select(promotionSetting=>promotionSetting.CreateTransport())
                              .ToArray();
    }

  } 
}
