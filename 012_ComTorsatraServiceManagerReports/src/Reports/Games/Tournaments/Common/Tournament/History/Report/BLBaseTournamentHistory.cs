/*
 * Builds a read-only history row for one tournament from a TPokerTournamentHistory transport
 * record and its server. The constructor copies the transport fields into properties, converting
 * them on the way: dates and time spans, money through the shared wallet pocket, status through a
 * server dictionary and an enum converter, and the game caption through the session games config.
 * It also picks an explorer link by tourney type and joins the access rule names into one text.
 * The walletPocket field is assigned first in the constructor because GetMoney and the pocket
 * converter read it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report {

  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;

  using BaseUI;

  using BizLogic;

  using Helpers;

  using Base;

  using Common;
  using Com.Torsatra.ServiceManager.Reports.Common;
  using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
  using Com.Torsatra.ServiceManager.Reports.Common.Games;
  using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

  using Games.Common.Tags;
  using Games.Tournaments.Common.Tournament.Common;
  using Games.Tournaments.Poker.History.Common;

  using ReportsBase.Selectors;

  using Registrators;

  using TransportLayer;

  abstract class BLBaseTournamentHistory : BLReportBase, ITournamentHistory {

    /// <summary>
    /// Set once in the constructor from TourneyType. SitAndGo, Regular and Windfall get their own
    /// link classes, built with !Archived. Any other type falls back to TournamentExplorerLink with
    /// false.
    /// </summary>
    protected readonly ExplorerLink nameLink;

    /// <summary>
    /// Taken from Constants.WalletPocket. Every GetMoney call and the pocket enum conversion use
    /// this same value.
    /// </summary>
    readonly BLWalletPocket walletPocket;

    [CommonCategory]
    [DisplayText("Comp points")]
    [Feature(FeatureKeys.COMP_POINTS)]
    public Money Comppoints { get;  }

    [CommonCategory]
    [DisplayText("Creation date")]
    [DisplayFormatString("G")]
    public DateTime CreationDate { get;  }

    [CommonCategory]
    [DisplayText("Game")]
    public string Game { get;  }

    [CommonCategory]
    [DisplayText("Attributes")]
    public IReadOnlyList<TournamentAttribute> Attributes { get;  }

    [CommonCategory]
    [DisplayText("Tags")]
    [Feature(FeatureKeys.TAGS)]
    public BLStrings Tags { get;  }

    [CommonCategory]
    [DisplayText("Status")]
    public string StatusName { get;  }

    [CommonCategory]
    [DisplayText("Currency")]
    public string CurrencyCode { get;  }

    [CommonCategory]
    [DisplayText("Rule name")]
    [Feature(FeatureKeys.ACCESS_RULES)]
    [MemoString]
    public string RuleName { get;  }

    /// <summary>
    /// Holds the same value as StartTime, since both come from transport.startDate. They differ
    /// only in format: "G" here and "HH:mm:ss" there, and StartTime is hidden by default.
    /// </summary>
    [CommonCategory]
    [DisplayText("Start date")]
    [DisplayFormatString("G")]
    public DateTime StartDate { get;  }

    [CommonCategory]
    [DisplayText("Start time")]
    [DefaultHidden]
    [DisplayFormatString("HH:mm:ss")]
    public DateTime StartTime { get;  }

    [CommonCategory]
    [DisplayText("Payout table")]
    public string PayoutTable { get;  }

    [CommonCategory]
    [DisplayText("Level length")]
    [FarAlignment]
    public TimeSpan LevelLength { get;  }

    [CommonCategory]
    [DisplayText("Seats")]
    public int Seats { get;  }

    [CommonCategory]
    [DisplayText("Registration start")]
    [DisplayFormatString("G")]
    public DateTime RegistrationStart { get;  }

    [CommonCategory]
    [DisplayText("End date")]
    [DisplayFormatString("G")]
    public DateTime FinishDate { get;  }

    [CommonCategory]
    [DisplayText("Series ID")]
    [DefaultHidden]
    public BLBaseGUID SeriesId { get; }

    [CommonCategory]
    [DisplayText("Series Name")]
    public string SeriesName { get; }

    /// <summary>
    /// Filled from totalBuyInPrizeFee. The separate totalBuyInFee goes into TotalBuyInFee.
    /// </summary>
    [CommonCategory]
    [DisplayText("Buy-ins amount")]
    [DefaultHidden]
    public Money TotalBuyIn { get; }

    [CommonCategory]
    [DisplayText("Bounty JP fees")]
    [Feature(FeatureKeys.BOUNTY_JACKPOT)]
    public Money BountyJpFees { get; }

    [CommonCategory]
    [DisplayText("Bounty JP name")]
    [Feature(FeatureKeys.BOUNTY_JACKPOT)]
    public string BountyJpName { get; }

    [CommonCategory]
    [DisplayText("BJP win")]
    [DescriptionText("Bounty jackpot win")]
    [Feature(FeatureKeys.BOUNTY_JACKPOT)]
    public BountyJackpotWin BountyJackpotWin { get; }

    /// <summary>
    /// Protected and carries no display attributes, so it is only reachable from derived classes.
    /// </summary>
    protected Money TotalBuyInFee { get; }

    public Money BuyInPrizeFee { get; }

    public Money BuyInFee { get; }

    public Money BuyInCost { get; }

    public BLBaseGUID TournamentGuid { get; }

    public BLBaseGUID TourneyType { get; }

    public string Name { get; }

    public BLBaseGUID WalletId { get; }

    public BLBaseGUID SettingsId { get; }

    public int RegisteredPlayers { get; }

    public bool Archived { get; }

    public int MaxPlayers { get; }

    public TournamentStatus Status { get; }

    /// <summary>
    /// Explicit interface members forward to the inherited Server and Guid.
    /// </summary>
    IServer ITournamentHistory.Server => Server;

    BLGUID ITournamentHistory.Guid => Guid;

    /// <summary>
    /// Leaves every property at its default and nameLink and walletPocket null.
    /// </summary>
    protected BLBaseTournamentHistory() { }

    protected BLBaseTournamentHistory(TPokerTournamentHistory transport, IServer server) : base(transport, server) {
      // Must precede every GetMoney call and the PocketTypesEnumConverter below, which read
      // walletPocket.
      walletPocket = Constants.WalletPocket;
      // Copies the Guid already set by the base constructor from the transport.
      TournamentGuid = Guid;
      StartDate = transport.startDate.GetDateTime();
      StartTime = transport.startDate.GetDateTime();
      CreationDate = transport.createDate.GetDateTime();
      FinishDate = transport.finishDate.GetDateTime();
      RegistrationStart = transport.registrationStartDate.GetDateTime();
      // The display caption is looked up by the transport's game name in the session games config.
      BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
      Game = game.Caption;

      // Only Chinese poker transports get a fantasy-type suffix. With caption "X" and item text
      // "Y", Game becomes "X Y".
      if (transport is TChinesePokerTournamentHistory gameTransport) {
        TypesSelector fantasyTypeSelector = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, gameTransport.fantasyType);
        Game += " " + fantasyTypeSelector.GetCurrentItemText;
      }
      // The result is nullable, and the possibly null pocket is passed with WalletId to resolve
      // the currency code.
      PocketType? pocket = new PocketTypesEnumConverter(walletPocket).CreateEnum(transport.pocket.GetBaseGUID());
      WalletId = transport.moneyType.GetBaseGUID();
      CurrencyCode = SessionData.GetPocketWalletCurrencyCode(pocket, WalletId);
      BuyInPrizeFee = GetMoney(transport.buyInPrizeFee);
      BuyInFee = GetMoney(transport.buyInFee);
      BuyInCost = GetMoney(transport.buyInCost);
      // StatusName is server dictionary text for display, while Status below is the enum built
      // from the same raw value.
      StatusName = TLConverter.GetDictionaryValueByKey("DYID_TOURNAMENT_STATUS", transport.status, server);
      Status = new TournamentStatusEnumConverter(Constants.TournamentStatuses).CreateEnum(transport.status);
      SettingsId = transport.settingsId.GetBaseGUID();
      Name = transport.caption;
      // Unlike the other money fields, comp points are converted without the wallet pocket.
      Comppoints = TLConverter.GetMoney(transport.totalCompPoints, false);
      RuleName = GetAccessRuleName(transport.accessRuleName, transport.reconnectionAccessRuleName);
      TotalBuyIn = GetMoney(transport.totalBuyInPrizeFee);
      TotalBuyInFee = GetMoney(transport.totalBuyInFee);
      BountyJpFees = GetMoney(transport.bountyJpFees);
      RegisteredPlayers = transport.registered;
      TourneyType = transport.tourneyType.GetBaseGUID();
      Archived = transport.archived;
      PayoutTable = transport.payoutTable;
      LevelLength = transport.levelLength.GetTimeSpan();
      Seats = transport.seats;
      MaxPlayers = transport.maxPlayers;
      SeriesId = transport.seriesGuid.GetBaseGUID();
      SeriesName = transport.seriesName;
      // TourneyType is compared with the known constants in order, and the first match picks the
      // link class.
      if (TourneyType.Equals(Constants.TourneyTypes.SitAndGo)) {
        nameLink = new SitNGoExplorerLink(Guid, Name, !Archived);
      }
      else if (TourneyType.Equals(Constants.TourneyTypes.Regular)) {
        nameLink = new TournamentExplorerLink(Guid, Name, !Archived);
      }
      else if (TourneyType.Equals(Constants.TourneyTypes.Windfall)) {
        nameLink = new PokerWindfallExplorerLink(Guid, Name, !Archived);
      }
      else {
        nameLink = new TournamentExplorerLink(Guid, Name, false);
      }
      Attributes = new TournamentAttributeEnumConverter(Constants.TournamentAttributeIds).CreateEnumList(transport.attributes);
      // When transport.tags is null, ToArray is skipped and BLStrings receives null.
      Tags = new BLStrings(transport.tags?.ToArray());
      BountyJpName = transport.bountyJpNameForTournament;

      Money bjpWinAmount = GetMoney(transport.bountyJpWinAmount);
      // Bundles the converted win amount with the win count into one value.
      BountyJackpotWin = new BountyJackpotWin(bjpWinAmount, transport.bountyJpWinCount);
    }

    /// <summary>
    /// Every pocket money field goes through this one converter call with the shared walletPocket
    /// and the flag false.
    /// </summary>
    Money GetMoney(TPocketMoney pocketMoney) {
      return TLConverter.GetMoney(pocketMoney, walletPocket, false);
    }

    /// <summary>
    /// With both names set to "A" and "B" the result is "Registration: A", then a line break, then
    /// "Reconnection: B". With only "B" set, no leading line break is added. With both empty, the
    /// result is an empty string.
    /// </summary>
    static string GetAccessRuleName(string accessRuleName, string reconnectionAccessRuleName) {
      var builder = new StringBuilder();
      if (!string.IsNullOrEmpty(accessRuleName)) {
        builder.Append("Registration: ");
        builder.Append(accessRuleName);
      }

      if (!string.IsNullOrEmpty(reconnectionAccessRuleName)) {
        if (builder.Length > 0) {
          builder.AppendLine();
        }

        builder.Append("Reconnection: ");
        builder.Append(reconnectionAccessRuleName);
      }

      return builder.ToString();
    }
  }
}
