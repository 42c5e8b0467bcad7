/*
 * Pairs each source category enum member with the GUID that the server defines for it in its
 * remote history activity category constants, then hands this table to the generic GUID-to-enum
 * converter base. Because the GUIDs come from the server's constants, the mapping is built per
 * server rather than fixed in code. RemoteActivitySource creates one and calls CreateEnum to turn
 * a transport category GUID into a category. A category added to the enum needs an entry here as
 * well as a case in the history report's source formatter, which throws for categories it does not
 * list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class RemoteActivitySourceCategoryEnumConverter : GuidEnumConverter<RemoteActivitySourceCategory>
  {
    /// <summary>
    /// Eighteen pairs, one for each category that the history report's FormatSource switch handles.
    /// </summary>
    public RemoteActivitySourceCategoryEnumConverter(BLRemoteHistoryActivityCategory remoteHistoryActivityCategory)
      : base(new Dictionary<RemoteActivitySourceCategory, BLBaseGUID>
      {
        { RemoteActivitySourceCategory.Casino, remoteHistoryActivityCategory.Casino },
        { RemoteActivitySourceCategory.ChinesePoker, remoteHistoryActivityCategory.ChinesePoker },
        { RemoteActivitySourceCategory.CompPointsExchange, remoteHistoryActivityCategory.CompPointsExchange },
        { RemoteActivitySourceCategory.ContestPrize, remoteHistoryActivityCategory.ContestPrize },
        { RemoteActivitySourceCategory.KnockoutBountyPrize, remoteHistoryActivityCategory.KnockoutBountyPrize },
        { RemoteActivitySourceCategory.Poker, remoteHistoryActivityCategory.Poker },
        { RemoteActivitySourceCategory.PokerTourney, remoteHistoryActivityCategory.PokerTourney },
        { RemoteActivitySourceCategory.PokerSng, remoteHistoryActivityCategory.PokerSng },
        { RemoteActivitySourceCategory.PromotionReward, remoteHistoryActivityCategory.PromotionReward },
        { RemoteActivitySourceCategory.RemotePlayer2House, remoteHistoryActivityCategory.RemotePlayer2House },
        { RemoteActivitySourceCategory.RemotePlayer2Player, remoteHistoryActivityCategory.RemotePlayer2Player },
        { RemoteActivitySourceCategory.TicketToCashConversion, remoteHistoryActivityCategory.TicketToCashConversion },
        { RemoteActivitySourceCategory.PokerWindfall, remoteHistoryActivityCategory.PokerWindfall },
        { RemoteActivitySourceCategory.ChinesePokerSng, remoteHistoryActivityCategory.ChinesePokerSng },
        { RemoteActivitySourceCategory.ChinesePokerTourney, remoteHistoryActivityCategory.ChinesePokerTourney },
        { RemoteActivitySourceCategory.ChinesePokerWindfall, remoteHistoryActivityCategory.ChinesePokerWindfall },
        { RemoteActivitySourceCategory.GameBonusRelease, remoteHistoryActivityCategory.GameBonusRelease },
        { RemoteActivitySourceCategory.BountyJackpotWin, remoteHistoryActivityCategory.BountyJackpotWin }
      })
    {
    }
  }
}
