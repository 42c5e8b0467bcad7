/*
 * Converts high-hand bonus settings between the transport type and the domain class, field by
 * field in both directions. Guids pass through GetBaseGUID and PrepareGuid, and the minimum rake
 * passes through GetDecimal and PrepareDecimal. The three booleans are copied unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters.Transport
{
  internal static class PokerHighHandBonusParametersTransportConverter
  {
    public static PokerHighHandBonusContestSettingParameters Create( this THhbParameters transport )
    {
      // The three fixed values go through the constructor, and the object initializer fills the
      // settable ones afterwards.
      return new PokerHighHandBonusContestSettingParameters( TLConverterBase.GetBaseGUID( transport.gameType ),
        TLConverterBase.GetBaseGUID( transport.minCombination ), transport.minThreeActivePlayers )
      {
        MinRake = transport.minRake.GetDecimal(),
        WinWithoutShowdown = transport.winWithoutShowdown,
        CombinationMustIncludeBothPocketCards = transport.combinationMustIncludeBothPocketCards
      };
    }

    public static THhbParameters CreateTransport( this PokerHighHandBonusContestSettingParameters contestSettingParameters )
    {
      // All six fields are written from the domain object, matching the six that Create reads.
      return new THhbParameters
      {
        combinationMustIncludeBothPocketCards = contestSettingParameters.CombinationMustIncludeBothPocketCards,
        gameType = contestSettingParameters.GameType.PrepareGuid(),
        minThreeActivePlayers = contestSettingParameters.MinThreeActivePlayers,
        minCombination = contestSettingParameters.MinCombination.PrepareGuid(),
        minRake = TLConverter.PrepareDecimal( contestSettingParameters.MinRake ),
        winWithoutShowdown = contestSettingParameters.WinWithoutShowdown
      };
    }
  }
}
