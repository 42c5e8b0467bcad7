/*
 * Maps a remote activity category, or a tournament type, to the explorer link that opens the
 * source: a Sit&Go, regular tournament or windfall explorer, each built from the source id. The
 * two methods differ on unmatched input: the category mapping returns null, while the tournament
 * type mapping throws.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   internal static class LinksManagerHelper
   {
      /// <summary>
      /// Standard and Chinese poker variants of a category share one link kind.
      /// remoteActivityHistory is read only for knockout bounty prizes.
      /// </summary>
      public static IExplorerLink GetExplorerLinkByHistoryActivityCategory(RemoteActivitySourceCategory categoryId, BLGUID sourceId, BLRemoteActivityHistory remoteActivityHistory)
      {
         switch (categoryId)
         {
            case RemoteActivitySourceCategory.PokerSng:
            case RemoteActivitySourceCategory.ChinesePokerSng:
               return new SitNGoExplorerLink(sourceId, true);

            case RemoteActivitySourceCategory.PokerTourney:
            case RemoteActivitySourceCategory.ChinesePokerTourney:
               return new TournamentExplorerLink(sourceId, true);

            case RemoteActivitySourceCategory.PokerWindfall:
            case RemoteActivitySourceCategory.ChinesePokerWindfall:
            // Bounty jackpot wins also open the windfall explorer.
            case RemoteActivitySourceCategory.BountyJackpotWin:
               return new PokerWindfallExplorerLink(sourceId, true);

            // The history entry decides: SitNgo equal to false gives a tournament link, and any
            // other value gives a Sit&Go link. The cast to IExplorerLink gives both branches of
            // the conditional a common type.
            case RemoteActivitySourceCategory.KnockoutBountyPrize:
               return (
                  remoteActivityHistory.SitNgo == false
                     ? (IExplorerLink)new TournamentExplorerLink(sourceId, true)
                     : new SitNGoExplorerLink(sourceId, true));

            // Categories without an explorer give null, which callers must check before using the
            // link.
            default:
               return null;
         }
      }

      public static IExplorerLink GetTournamentExplorerLink(BLGUID sourceId,
         TourneyTypes tourneyType)
      {
         switch (tourneyType)
         {
            case TourneyTypes.SitAndGo:
               return new SitNGoExplorerLink(sourceId, true);
            case TourneyTypes.Regular:
               return new TournamentExplorerLink(sourceId, true);
            case TourneyTypes.Windfall:
               return new PokerWindfallExplorerLink(sourceId, true);
         }

         // Reached by any TourneyTypes value not listed above, including integers cast to the enum
         // that match no case.
         throw new ArgumentOutOfRangeException(nameof(tourneyType));
      }
   }
}
