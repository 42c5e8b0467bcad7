/*
 * Tells the report grid how to display four columns of a remote activity history row. Status turns
 * red when it matches the server's error status, Comment and Source are shown as multi-line memos,
 * and Amount is formatted as money. Source text is built per category by casting the source to the
 * subclass that carries the extra detail, so each category must arrive paired with the matching
 * source subclass. Money text follows the server's wallet format for the session.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityHistoryReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRemoteActivityHistory>
  {
    /// <summary>
    /// Only these four properties get custom formatting from this descriptor.
    /// </summary>
    public override void Configure()
    {
      WithProperty(activityHistory => activityHistory.Status)
        .HasColorFormatter(FormatStatusColor);

      WithProperty(activityHistory => activityHistory.Comment)
        .AsMemo();

      WithProperty(activityHistory => activityHistory.Source)
        .HasValueFormatter(FormatSource)
        .AsMemo();

      WithProperty(activityHistory => activityHistory.Amount)
        .HasValueFormatter(FormatMoney);
    }

    /// <summary>
    /// Compares the selected status with the Error value from the server's constants; any other
    /// status returns null, so no color is supplied.
    /// </summary>
    private static Color? FormatStatusColor(TypesSelector status, BLReportBase context)
    {
      BLRemoteHistoryActivityStatus remoteSystemActivityStatus = context.Constants.RemoteHistoryActivityStatus;

      return status.Selected.Equals(remoteSystemActivityStatus.Error) ? UserColors.RedColor : (Color?) null;
    }

    /// <summary>
    /// For most categories the result is two lines joined by CRLF: a kind label with the short id,
    /// then a name taken from the subclass. A category not listed in the switch throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static string FormatSource(RemoteActivitySource source, BLRemoteActivityHistory remoteActivityHistory)
    {
      RemoteActivitySourceCategory category = source.Category;
      string id = source.Id.ToShortString();
      IServer server = remoteActivityHistory.Server;

      switch (category)
      {
        case RemoteActivitySourceCategory.Casino:
          GameSessionRemoteActivitySource gameSessionRemoteActivitySource = (GameSessionRemoteActivitySource) source;
          return $"Game session #{id}\r\nCasino game {gameSessionRemoteActivitySource.GameName}";

        // Both remote categories reuse the game session subclass and differ from Casino only in
        // the "Remote game" label.
        case RemoteActivitySourceCategory.RemotePlayer2House:
        case RemoteActivitySourceCategory.RemotePlayer2Player:
          GameSessionRemoteActivitySource remoteGameSessionRemoteActivitySource = (GameSessionRemoteActivitySource) source;
          return $"Game session #{id}\r\nRemote game {remoteGameSessionRemoteActivitySource.GameName}";

        // PokerGameRemoteActivitySource derives from ClubGameRemoteActivitySource, so a source of
        // either class passes this cast and shows its table name.
        case RemoteActivitySourceCategory.ChinesePoker:
        case RemoteActivitySourceCategory.Poker:
          ClubGameRemoteActivitySource clubGameRemoteActivitySource = (ClubGameRemoteActivitySource) source;
          return $"Game session #{id}\r\nTable {clubGameRemoteActivitySource.TableName}";

        // All six tournament-style categories delegate to the shared tournament caption formatter
        // and get no id line.
        case RemoteActivitySourceCategory.PokerTourney:
        case RemoteActivitySourceCategory.PokerSng:
        case RemoteActivitySourceCategory.PokerWindfall:
        case RemoteActivitySourceCategory.ChinesePokerSng:
        case RemoteActivitySourceCategory.ChinesePokerTourney:
        case RemoteActivitySourceCategory.ChinesePokerWindfall:
          TournamentRemoteActivitySource tournamentRemoteActivitySource = (TournamentRemoteActivitySource) source;
          return TournamentCaptionDataObjectFormatter.Format(tournamentRemoteActivitySource.Caption, server);

        // Bounty categories also carry a tournament source; the label is put in front of the
        // formatted caption on a single line.
        case RemoteActivitySourceCategory.KnockoutBountyPrize:
          return FormatBounty("Knockout bounty", source, server);

        case RemoteActivitySourceCategory.BountyJackpotWin:
          return FormatBounty("Bounty JP", source, server);

        case RemoteActivitySourceCategory.TicketToCashConversion:
          return $"Ticket #{id}\r\nTicket to Cash conversion";

        case RemoteActivitySourceCategory.CompPointsExchange:
          return $"Exchange #{id}\r\nCP exchange to Cash";

        case RemoteActivitySourceCategory.ContestPrize:
          ContestRemoteActivitySource contestRemoteActivitySource = (ContestRemoteActivitySource) source;
          return $"Usage #{id}\r\nContest prize in {contestRemoteActivitySource.ContestName}";

        case RemoteActivitySourceCategory.PromotionReward:
          PromotionRemoteActivitySource promotionRemoteActivitySource = (PromotionRemoteActivitySource) source;
          return $"Bonus #{id}\r\nReward from {promotionRemoteActivitySource.PromotionName}";

        case RemoteActivitySourceCategory.GameBonusRelease:
          GameBonusRemoteActivitySource gameBonusRemoteActivitySource = (GameBonusRemoteActivitySource) source;
          return $"Game bonus #{id}\r\n{gameBonusRemoteActivitySource.Name}";

        default:
          throw new ArgumentOutOfRangeException("categoryId");
      }
    }

    /// <summary>
    /// Casts to TournamentRemoteActivitySource, so another subclass throws InvalidCastException.
    /// The result is the label, a space, then the caption, for example "Bounty JP " followed by the
    /// caption text.
    /// </summary>
    private static string FormatBounty(string bountyCategory, RemoteActivitySource source, IServer server)
    {
      TournamentRemoteActivitySource knockoutBountyRemoteActivitySource = (TournamentRemoteActivitySource) source;
      string formatedContestName = TournamentCaptionDataObjectFormatter.Format(knockoutBountyRemoteActivitySource.Caption, server);
      return $"{bountyCategory} {formatedContestName}";
    }

    /// <summary>
    /// If the wallet format for the money's pocket and wallet has a non-empty symbol, the formatted
    /// amount is returned as is. Otherwise the wallet type's short name is appended after a space,
    /// so an amount without a symbol still names its wallet.
    /// </summary>
    private static string FormatMoney(Money money, BLReportBase context)
    {
      BLSessionData sessionData = context.SessionData;
      ServerFormatProvider moneyFormat = sessionData.ServerFormatProvider;
      string symbol = moneyFormat.GetWalletFormat(money.Pocket, money.Wallet).Symbol;
      if (!string.IsNullOrEmpty(symbol))
      {
        return money.ToString(moneyFormat);
      }

      BLWalletType walletType = sessionData.GetWalletType(money.Wallet);
      return $"{money.ToString(moneyFormat)} {walletType.ShortName}";
    }
  }
}
