/*
 * Gives each remote call a typed identifier: a method name paired with the service it belongs to.
 * Two static catalogs, one for the dictionary service and one for the connection service, each
 * expose read-only MethodId fields built through their own private factory, which fixes the
 * service type, so a caller only picks a field. MethodId itself is an immutable pair with no
 * behaviour beyond its two getters.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
  public static class DictionaryServiceMethodIdCM
  {
    /// <summary>
    /// Every field in this class is built here, so each one carries ServiceType.Dictionary; the
    /// name string is stored exactly as given.
    /// </summary>
    private static MethodId CreateMethodId(string id)
    {
      return new MethodId(id, ServiceType.Dictionary);
    }

    #region Methods

    public static readonly MethodId DELETE_RANDOM_PRIZE_TEMPLATE    = CreateMethodId("deleteRandomPrizeTemplate");
    /// <summary>
    /// The caption "dummyOp" also appears in ConnectionServiceMethodIdCM; only ServiceType
    /// distinguishes the two instances.
    /// </summary>
    public static readonly MethodId DUMMY_OP                        = CreateMethodId("dummyOp");
    public static readonly MethodId GET_ACTIVE_AND_COMPLETED_TOURNAMENTS_BY_SETTINGS = CreateMethodId("getActiveAndCompletedTournamentsBySettings");
    public static readonly MethodId GET_BLIND_STRUCTURE_ITEMS = CreateMethodId("getBlindStructureItems");
    public static readonly MethodId GET_CHINESE_POKER_POINTS_STRUCTURE_ITEMS = CreateMethodId("getChinesePokerPointsStructureItems");
    public static readonly MethodId GET_COMP_POINTS_SETTINGS        = CreateMethodId("getCompPointsSettings");
    public static readonly MethodId GET_EXTERNAL_REMOTE_GAMES_FOR_FILTER = CreateMethodId("getExternalRemoteGamesForFilter");
    public static readonly MethodId GET_JACKPOT_NAME_LIST           = CreateMethodId("getJackpotNameList");
    public static readonly MethodId GET_MAIL_TEMPLATE_ITEMS         = CreateMethodId("getMailTemplateItems");
    public static readonly MethodId GET_PLAYER_GROUP_ACTIONS        = CreateMethodId("getPlayerGroupActions");
    public static readonly MethodId GET_POKER_PAYOUT_STRUCTURE_ITEMS = CreateMethodId("getPokerPayoutStructureItems");
    public static readonly MethodId GET_RAKE_STRUCTURE_ITEMS        = CreateMethodId("getRakeStructureItems");
    public static readonly MethodId GET_RANDOM_PRIZE_TEMPLATE       = CreateMethodId("getRandomPrizeTemplate");
    public static readonly MethodId GET_RANDOM_PRIZE_TEMPLATE_LIST  = CreateMethodId("getRandomPrizeTemplateList");
    public static readonly MethodId GET_SHOW_CANCELED_TOURNAMENTS_TIMEOUT = CreateMethodId("getShowCanceledTournamentsTimeout");
    public static readonly MethodId GET_STAKES_ANTE_FOR_DEFAULT_CLAN_GAME_TEMPLATES = CreateMethodId("getStakesAnteForDefaultClanGameTemplates");
    public static readonly MethodId GET_TOURNAMENT_SCHEDULE_NEXT_START = CreateMethodId("getTournamentScheduleNextStart");
    public static readonly MethodId GET_TOURNAMENT_SCHEDULE_TIMELINE = CreateMethodId("getTournamentScheduleTimeline");
    public static readonly MethodId GET_USER_ACCESS_RULE_ITEMS      = CreateMethodId("getUserAccessRuleItems");
    public static readonly MethodId LIST_PLAYER_GROUPS_NAMES        = CreateMethodId("listPlayerGroupsNames");
    public static readonly MethodId SET_RANDOM_PRIZE_TEMPLATE       = CreateMethodId("setRandomPrizeTemplate");

    #endregion
  }

  public static class ConnectionServiceMethodIdCM
  {
    /// <summary>
    /// Same pattern as the dictionary catalog, but fixes ServiceType.Connection for every field
    /// below.
    /// </summary>
    private static MethodId CreateMethodId(string id)
    {
      return new MethodId(id, ServiceType.Connection);
    }

    #region Methods

    /// <summary>
    /// Shares its caption with DictionaryServiceMethodIdCM.DUMMY_OP, so code that keys on Caption
    /// alone cannot tell the two apart.
    /// </summary>
    public static readonly MethodId DUMMY_OP                        = CreateMethodId("dummyOp");
    public static readonly MethodId GET_FEATURES                    = CreateMethodId("getFeatures");
    public static readonly MethodId LOGIN                           = CreateMethodId("login");
    public static readonly MethodId LOGOUT                          = CreateMethodId("logout");
    public static readonly MethodId SESSION_TOUCH                   = CreateMethodId("sessionTouch");

    #endregion
  }

  /// <summary>
  /// MethodId does not override Equals or GetHashCode, so two instances with the same caption and
  /// service type count as different objects; callers should pass the shared static fields rather
  /// than build new ones.
  /// </summary>
  [Serializable]
  public class MethodId
  {
    /// <summary>
    /// The method name is exposed through Caption, not under its own name.
    /// </summary>
    private readonly string id;
    private readonly ServiceType serviceType;

    public string Caption
    {
      get { return id; }
    }

    public ServiceType ServiceType
    {
      get { return serviceType; }
    }

    /// <summary>
    /// Neither argument is checked, so a null id is stored as is and Caption then returns null.
    /// </summary>
    public MethodId(string id, ServiceType serviceType)
    {
      this.id = id;
      this.serviceType = serviceType;
    }
  }
}
