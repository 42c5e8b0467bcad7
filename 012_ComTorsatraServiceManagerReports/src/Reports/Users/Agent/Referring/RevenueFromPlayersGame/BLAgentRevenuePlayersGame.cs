/*
 * Represents one row of an agent's referred-player revenue report, built from a transport item for
 * one player. The constructor converts every transport field into a display value: a trimmed
 * string, a Money amount, a player wrapper, a status record or a referral-link status. Each public
 * property carries a DisplayText attribute and one of the nested ordered-category attributes, and
 * some also carry a Feature key. The category order numbers (1 to 6) group the columns, and
 * GetOrderProperties fixes their sequence within the report. The three table columns also get
 * their caption from the report properties descriptor.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
  [ClassVersion("1.4")]
  internal class BLAgentRevenuePlayersGame : BLReportBase
  {
    #region Constructors

    protected BLAgentRevenuePlayersGame() { }

    /// <summary>
    /// Player must be assigned before PlayerStatus, because GetPlayerStatusIconString reads
    /// Player.Status, Player.ReactivateDate and Player.Trusted.
    /// </summary>
    protected BLAgentRevenuePlayersGame(TGameRevenueFromPlayersItem transport, IServer server)
      : base(transport, server)
    {
      AgentLogin = TLConverter.PrepareString(transport.agentLogin);
      Player = new BLPlayer(transport.player, server);
      PlayerStatus = GetPlayerStatusIconString(Player, Player.Trusted);
      TotalEarnedCP = TLConverter.GetMoney(transport.totalEarnedCp);
      TotalProceeds = TLConverter.GetMoney(transport.totalProceeds);
      TotalRevenue = TLConverter.GetMoney(transport.totalRevenue);
      TotalPlayerGainLoss = TLConverter.GetMoney(transport.totalPlayerGainLoss);
      TablesRake =  TLConverter.GetMoney(transport.tablesRake);
      TableBets = TLConverter.GetMoney(transport.tablesBets);
      TablesWins = TLConverter.GetMoney(transport.tablesWins);
      CasinoGamesBets = TLConverter.GetMoney(transport.casinoGamesBets);
      CasinoGamesWins = TLConverter.GetMoney(transport.casinoGamesWins);
      CasinoGamesHouseRevenue = TLConverter.GetMoney(transport.casinoGamesHouseRevenue);
      TournamentsBuyIn = TLConverter.GetMoney(transport.tournamentsBuyIn);
      TournamentsPayout = TLConverter.GetMoney(transport.tournamentsPayout);
      TournamentsFee = TLConverter.GetMoney(transport.tournamentsFee);
      RemoteGamesBuyIn = TLConverter.GetMoney(transport.remoteGamesBuyIn);
      RemoteGamesPayout = TLConverter.GetMoney(transport.remoteGamesPayout);
      RemoteGamesHouseRevenue = TLConverter.GetMoney(transport.remoteGamesHouseRevenue);
      // The referral status is built last from the raw transport item rather than from the
      // converted values.
      ReferredStatus = GetReferredStatusDetails(transport);
    }

    /// <summary>
    /// Returns the link status with its display text from the DYID_REFERRED_STATUS dictionary,
    /// adding the previous referrer's login and the move date only for a moved link.
    /// </summary>
    private ReferredStatusDetails GetReferredStatusDetails(TGameRevenueFromPlayersItem tGameRevenueFromPlayersItem)
    {
      var referral = TLConverterBase.GetBaseGUID(tGameRevenueFromPlayersItem.linkStatus);
      TReferringMovementInfo movementInfo = tGameRevenueFromPlayersItem.movementInfo;
      string referralText = ServerDictionaries.GetDictionary("DYID_REFERRED_STATUS")[referral];

      // Both conditions must hold, so a Moved status that arrives without movement info falls back
      // to the short form instead of dereferencing null.
      if (referral.Equals(Constants.ReferredStatusType.Moved) && movementInfo != null)
      {
        return new ReferredStatusDetails(referral, referralText, movementInfo.referrerLogin,
          TLConverterBase.GetDateTime(movementInfo.date));
      }

      return new ReferredStatusDetails(referral, referralText);
    }

    /// <summary>
    /// Despite its name, returns a PlayerStatusInfo record, not a string; Constants and
    /// ServerDictionaries come from the base class so the record can resolve its status text.
    /// </summary>
    private PlayerStatusInfo GetPlayerStatusIconString(BLPlayer player, bool trusted)
    {
      return new PlayerStatusInfo(player.Status, player.ReactivateDate, trusted, Constants, ServerDictionaries);
    }

    #endregion

    #region Reports business properties

    /// <summary>
    /// Re-exposes the base server name so it can carry this report's category and display
    /// attributes.
    /// </summary>
    [EmptyCategory]
    [DisplayText("Server")]
    public string ServerName => base.ServerName;

    [EmptyCategory]
    [DisplayText("Agent")]
    public string AgentLogin { get; }

    [EmptyCategory]
    [DisplayText("Link activity")]
    public ReferredStatusDetails ReferredStatus { get; }

    /// <summary>
    /// ShortId, PlayerLogin and NickName are not stored; each read goes through Player, and
    /// PlayerLogin builds a new link object every time.
    /// </summary>
    [EmptyCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    public ShortId ShortId => Player.ShortId;

    [EmptyCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(Player);

    [EmptyCategory]
    [DisplayText("Nickname")]
    public string NickName => Player.NickName;

    [EmptyCategory]
    [DisplayText("Status")]
    public PlayerStatusInfo PlayerStatus { get; }

    [TotalTurnoverCategory]
    [DisplayText("Procceds")]
    public Money TotalProceeds { get; }

    [TotalTurnoverCategory]
    [DisplayText("Revenue")]
    public Money TotalRevenue { get; }

    [TotalTurnoverCategory]
    [DisplayText("Earned CP")]
    [Feature(FeatureKeys.COMP_POINTS)]
    public Money TotalEarnedCP { get; }

    [TotalTurnoverCategory]
    [DisplayText("Player gain/loss")]
    public Money TotalPlayerGainLoss { get; }

    #endregion

    #region Table properties

    /// <summary>
    /// The "Tables" caption from TablesCategory is replaced at display time by the descriptor's
    /// FormatText for these three columns.
    /// </summary>
    [TablesCategory]
    [DisplayText("Bets")]
    [Feature(FeatureKeys.RING_GAMES_BASE)]
    public Money TableBets { get; }

    [TablesCategory]
    [DisplayText("Wins")]
    [Feature(FeatureKeys.RING_GAMES_BASE)]
    public Money TablesWins { get; }

    [TablesCategory]
    [DisplayText("Rake")]
    [Feature(FeatureKeys.RING_GAMES_BASE)]
    public Money TablesRake { get; }

    #endregion

    #region Tournaments properties

    [TournamentsCategory]
    [DisplayText("Buy-in")]
    [Feature(FeatureKeys.TOURNAMENTS)]
    public Money TournamentsBuyIn { get; }

    [TournamentsCategory]
    [DisplayText("Payout")]
    [Feature(FeatureKeys.TOURNAMENTS)]
    public Money TournamentsPayout { get; }

    [TournamentsCategory]
    [DisplayText("Fee")]
    [Feature(FeatureKeys.TOURNAMENTS)]
    public Money TournamentsFee { get; }

    #endregion

    #region Casino games properties

    [CasinoGamesCategory]
    [DisplayText("Bets")]
    [Feature(FeatureKeys.CASINO_GAMES)]
    public Money CasinoGamesBets { get; }

    [CasinoGamesCategory]
    [DisplayText("Wins")]
    [Feature(FeatureKeys.CASINO_GAMES)]
    public Money CasinoGamesWins { get; }

    [CasinoGamesCategory]
    [DisplayText("House revenue")]
    [Feature(FeatureKeys.CASINO_GAMES)]
    public Money CasinoGamesHouseRevenue { get; }

    #endregion

    #region Remote games properties

    [RemoteGamesCategory]
    [DisplayText("Buy-in")]
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public Money RemoteGamesBuyIn { get; }

    [RemoteGamesCategory]
    [DisplayText("Payout")]
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public Money RemoteGamesPayout { get; }

    [RemoteGamesCategory]
    [DisplayText("House revenue")]
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public Money RemoteGamesHouseRevenue { get; }

    #endregion

    #region EmptyCategory

    /// <summary>
    /// Each nested category attribute passes a caption and an order number to
    /// OrderedCategoryAttribute. The empty caption with order 1 puts the identity columns ahead of
    /// the groups numbered 2 to 6.
    /// </summary>
    private class EmptyCategoryAttribute : OrderedCategoryAttribute
    {
      public EmptyCategoryAttribute() : base(string.Empty, 1) { }
    }

    #endregion

    #region TotalTurnoverCategory

    private class TotalTurnoverCategoryAttribute : OrderedCategoryAttribute
    {
      public TotalTurnoverCategoryAttribute() : base("Total turnover", 2) { }
    }

    #endregion

    #region TablesCategory

    private class TablesCategoryAttribute : OrderedCategoryAttribute
    {
      public TablesCategoryAttribute() : base("Tables", 3) { }
    }

    #endregion

    #region TournamentsCategory

    private class TournamentsCategoryAttribute : OrderedCategoryAttribute
    {
      public TournamentsCategoryAttribute() : base("Tournaments", 4) { }
    }

    #endregion

    #region CasinoGamesCategory

    private class CasinoGamesCategoryAttribute : OrderedCategoryAttribute
    {
      public CasinoGamesCategoryAttribute() : base("Casino games", 5) { }
    }

    #endregion

    #region RemoteGamesCategory

    private class RemoteGamesCategoryAttribute : OrderedCategoryAttribute
    {
      public RemoteGamesCategoryAttribute() : base("Remote games", 6) { }
    }

    #endregion

    /// <summary>
    /// Set only in the transport constructor; every player-derived property depends on it.
    /// </summary>
    private BLPlayer Player { get; }

    public override string GetCaption() => "Referred Player";

    /// <summary>
    /// Using nameof keeps this column sequence in step with property renames; the sequence follows
    /// the category grouping from identity through remote games.
    /// </summary>
    public override string[] GetOrderProperties() => new string[]
    {
      nameof(AgentLogin),
      nameof(ReferredStatus),
      nameof(ShortId),
      nameof(PlayerLogin),
      nameof(NickName),
      nameof(PlayerStatus),
      nameof(TotalProceeds),
      nameof(TotalRevenue),
      nameof(TotalEarnedCP),
      nameof(TotalPlayerGainLoss),
      nameof(TableBets),
      nameof(TablesWins),
      nameof(TablesRake),
      nameof(TournamentsBuyIn),
      nameof(TournamentsPayout),
      nameof(TournamentsFee),
      nameof(CasinoGamesBets),
      nameof(CasinoGamesWins),
      nameof(CasinoGamesHouseRevenue),
      nameof(RemoteGamesBuyIn),
      nameof(RemoteGamesPayout),
      nameof(RemoteGamesHouseRevenue)
    };
  }
}
