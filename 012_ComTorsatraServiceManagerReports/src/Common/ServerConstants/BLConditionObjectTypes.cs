/*
 * Copies the condition object type identifiers published by the transport-layer
 * TConditionObjectTypes into get-only int properties. Report code can then compare a condition's
 * object type against named values instead of raw numbers. Most identifiers are copied one to one.
 * Seven families with several time-window or activity variants are collected into lists instead,
 * and callers pick a variant by index. Everything is read in the constructor and nothing is
 * reassigned afterwards, so an instance holds the values the transport object had at construction.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  /// <summary>
  /// Several properties are named differently from their transport fields: PromoCodeType comes from
  /// PROMO_CODE, SeatCountType from SEATS_COUNT, UserLoginType from USER_LOGIN, PlayerGroupName
  /// from PLAYER_GROUP and StatisticsGameType from STATS_GAME_TYPE. Keep this in mind when tracing
  /// where a value comes from.
  /// </summary>
  public class BLConditionObjectTypes {
    /// <summary>
    /// Each transport field is read exactly once. If transport is a null reference, the first read
    /// throws and no instance is produced.
    /// </summary>
    public BLConditionObjectTypes( TConditionObjectTypes transport ) {
      BooleanType = transport.BOOLEAN_TYPE;
      CountryRegionType = transport.COUNTRY_REGION_TYPE;
      CountryType = transport.COUNTRY_TYPE;
      FaceType = transport.FACE_TYPE;
      Game = transport.GAME;
      GameCurrency = transport.GAME_CURRENCY;
      IntegerType = transport.INTEGER_TYPE;
      IpType = transport.IP_TYPE;
      MoneyType = transport.MONEY_TYPE;
      ExtendedMoney = transport.EXTENDED_MONEY;
      OperatingSystem = transport.OPERATING_SYSTEM;
      PlayerCpLevelType = transport.PLAYER_CP_LEVEL_TYPE;
      PlayerSexType = transport.PLAYER_SEX_TYPE;
      PlayerStatus = transport.PLAYER_STATUS;
      PokerTableAttribute = transport.POKER_TABLE_ATTRIBUTE;
      PromoCodeType = transport.PROMO_CODE;
      SeatCountType = transport.SEATS_COUNT;
      StringType = transport.STRING_TYPE;
      TournamentAttribute = transport.TOURNAMENT_ATTRIBUTE;
      TournamentType = transport.TOURNAMENT_TYPE;
      UserLoginType = transport.USER_LOGIN;
      PlayerBirthday = transport.PLAYER_BIRTHDAY;
      ReferrerType = transport.REFERRER_TYPE;
      TournamentCurrency = transport.TOURNAMENT_CURRENCY;
      CasinoGame = transport.CASINO_GAME;
      CasinoGameCategory = transport.CASINO_GAME_CATEGORY;
      RemoteCasinoGame = transport.REMOTE_CASINO_GAME;
      RemoteCasinoSystem = transport.REMOTE_CASINO_SYSTEM;
      StatisticsGameType = transport.STATS_GAME_TYPE;
      Tag = transport.TAG;
      PlayerGroupName = transport.PLAYER_GROUP;
      SlotMachineAvailabilityType = transport.SLOT_MACHINE_AVAILABILITY_TYPE;
      TournamentRegistrationType = transport.TOURNAMENT_REGISTRATION_TYPE;
      WindfallMultiplier = transport.WINDFALL_MULTIPLIER;
      IntegerFormula = transport.INTEGER_FORMULA;
      DateServerTimezone = transport.DATE_SERVER_TIMEZONE;
      SuspicionType = transport.SUSPICION_TYPE;
      Clan = transport.CLAN;
      LanguageType = transport.LANGUAGE_TYPE;
      DepositorClassLifetime = transport.DEPOSITOR_CLASS_LIFETIME;
      DepositorClassRolling = transport.DEPOSITOR_CLASS_ROLLING;
      FavoriteGame = transport.FAVORITE_GAME;
      FavoriteGameKind = transport.FAVORITE_GAME_KIND;
      GainlossClassLifetime = transport.GAINLOSS_CLASS_LIFETIME;
      GainlossClassRolling = transport.GAINLOSS_CLASS_ROLLING;
      RevenueClassLifetime = transport.REVENUE_CLASS_LIFETIME;
      RevenueClassRolling = transport.REVENUE_CLASS_ROLLING;
      WithdrawerClassLifetime = transport.WITHDRAWER_CLASS_LIFETIME;
      WithdrawerClassRolling = transport.WITHDRAWER_CLASS_ROLLING;
      GamerStyle = transport.GAMER_STYLE;

      // ApprovedDepositSum, ApprovedWithdrawalSum, EarnedCp, GainLoss and Revenue share one index
      // order: 0 total, 1 current day, 2 current week, 3 current month, 4 last day, 5 last week, 6
      // last month. For example, ApprovedDepositSum[5] is the last-week id.
      ApprovedDepositSum = new[] {
        transport.APPROVED_DEPOSIT_SUM_TOTAL,
        transport.APPROVED_DEPOSIT_SUM_CURRENT_DAY,
        transport.APPROVED_DEPOSIT_SUM_CURRENT_WEEK,
        transport.APPROVED_DEPOSIT_SUM_CURRENT_MONTH,
        transport.APPROVED_DEPOSIT_SUM_LAST_DAY,
        transport.APPROVED_DEPOSIT_SUM_LAST_WEEK,
        transport.APPROVED_DEPOSIT_SUM_LAST_MONTH };

      ApprovedWithdrawalSum = new[] {
        transport.APPROVED_WITHDRAWAL_SUM_TOTAL,
        transport.APPROVED_WITHDRAWAL_SUM_CURRENT_DAY,
        transport.APPROVED_WITHDRAWAL_SUM_CURRENT_WEEK,
        transport.APPROVED_WITHDRAWAL_SUM_CURRENT_MONTH,
        transport.APPROVED_WITHDRAWAL_SUM_LAST_DAY,
        transport.APPROVED_WITHDRAWAL_SUM_LAST_WEEK,
        transport.APPROVED_WITHDRAWAL_SUM_LAST_MONTH };

      EarnedCp = new[] {
        transport.EARNED_CP_TOTAL,
        transport.EARNED_CP_CURRENT_DAY,
        transport.EARNED_CP_CURRENT_WEEK,
        transport.EARNED_CP_CURRENT_MONTH,
        transport.EARNED_CP_LAST_DAY,
        transport.EARNED_CP_LAST_WEEK,
        transport.EARNED_CP_LAST_MONTH };

      GainLoss = new[] {
        transport.GAINLOSS_TOTAL,
        transport.GAINLOSS_CURRENT_DAY,
        transport.GAINLOSS_CURRENT_WEEK,
        transport.GAINLOSS_CURRENT_MONTH,
        transport.GAINLOSS_LAST_DAY,
        transport.GAINLOSS_LAST_WEEK,
        transport.GAINLOSS_LAST_MONTH };

      Revenue = new[] {
        transport.REVENUE_TOTAL,
        transport.REVENUE_CURRENT_DAY,
        transport.REVENUE_CURRENT_WEEK,
        transport.REVENUE_CURRENT_MONTH,
        transport.REVENUE_LAST_DAY,
        transport.REVENUE_LAST_WEEK,
        transport.REVENUE_LAST_MONTH };

      // DepositSum has a different index order from the five lists above: 0 current day, 1 current
      // month, 2 current week, 3 last day, 4 last month, 5 last week, 6 total. The same index
      // therefore means different periods here and in EarnedCp: index 0 is the current day here
      // but the total there.
      DepositSum = new[] {
        transport.DEPOSIT_SUM_CURRENT_DAY,
        transport.DEPOSIT_SUM_CURRENT_MONTH,
        transport.DEPOSIT_SUM_CURRENT_WEEK,
        transport.DEPOSIT_SUM_LAST_DAY,
        transport.DEPOSIT_SUM_LAST_MONTH,
        transport.DEPOSIT_SUM_LAST_WEEK,
        transport.DEPOSIT_SUM_TOTAL };

      // Holds six entries, one fewer than the other lists, ordered by activity rather than period:
      // 0 boost, 1 casino game, 2 sit and go, 3 table, 4 tournament, 5 windfall. Index 6 is out of
      // range here.
      DaysSinceLast = new[] {
        transport.DAYS_SINCE_LAST_BOOST_PLAYED,
        transport.DAYS_SINCE_LAST_CASINO_GAME_PLAYED,
        transport.DAYS_SINCE_LAST_SIT_AND_GO_PLAYED,
        transport.DAYS_SINCE_LAST_TABLE_PLAYED,
        transport.DAYS_SINCE_LAST_TOURNAMENT_PLAYED,
        transport.DAYS_SINCE_LAST_WINDFALL_PLAYED };
    }

    /// <summary>
    /// Each int property holds the transport's identifier for one object type, exactly as sent,
    /// with no range or uniqueness check.
    /// </summary>
    public int BooleanType { get; }

    public int CountryRegionType { get; }

    public int CountryType { get; }

    public int FaceType { get; }

    public int Game { get; }

    public int GameCurrency { get; }

    public int IntegerType { get; }

    public int IpType { get; }

    public int MoneyType { get; }

    public int ExtendedMoney { get; }

    public int OperatingSystem { get; }

    public int PlayerCpLevelType { get; }

    public int PlayerSexType { get; }

    public int PlayerStatus { get; }

    public int PokerTableAttribute { get; }

    public int PromoCodeType { get; }

    public int SeatCountType { get; }

    public int StringType { get; }

    public int TournamentAttribute { get; }

    public int TournamentType { get; }

    public int UserLoginType { get; }

    public int PlayerBirthday { get; }

    public int ReferrerType { get; }

    public int TournamentCurrency { get; }

    public int CasinoGame { get; }

    public int CasinoGameCategory { get; }

    public int RemoteCasinoGame { get; }

    public int RemoteCasinoSystem { get; }

    public int StatisticsGameType { get; }

    public int Tag { get; }

    public int PlayerGroupName { get; }

    public int SlotMachineAvailabilityType { get; }

    public int TournamentRegistrationType { get; }

    public int WindfallMultiplier { get; }

    public int IntegerFormula { get; }

    public int DateServerTimezone { get; }

    public int SuspicionType { get; }

    public int Clan { get; }

    public int LanguageType { get; }

    public int DepositorClassLifetime { get; }

    public int DepositorClassRolling { get; }

    public int FavoriteGame { get; }

    public int FavoriteGameKind { get; }

    public int GainlossClassLifetime { get; }

    public int GainlossClassRolling { get; }

    public int RevenueClassLifetime { get; }

    public int RevenueClassRolling { get; }

    public int WithdrawerClassLifetime { get; }

    public int WithdrawerClassRolling { get; }

    public int GamerStyle { get; }

    /// <summary>
    /// The lists are built from arrays and exposed as IReadOnlyList&lt;int&gt;. Each has seven
    /// entries, so valid indexes are 0 to 6; the meaning of each index is given in the constructor.
    /// </summary>
    public IReadOnlyList<int> ApprovedDepositSum { get; }

    public IReadOnlyList<int> ApprovedWithdrawalSum { get; }

    public IReadOnlyList<int> EarnedCp { get; }

    public IReadOnlyList<int> GainLoss { get; }

    public IReadOnlyList<int> Revenue { get; }

    public IReadOnlyList<int> DepositSum { get; }

    public IReadOnlyList<int> DaysSinceLast { get; }
  }
}
