/*
 * Gives GuidEnumConverter the table pairing each GameRestrictionType value with its server GUID
 * from BLGameRestrictionType, so that type GUIDs received from transport can be turned into enum
 * values. GameRestrictionTransportConverter builds one of these for each restriction it converts.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit.Transport
{
    class GameRestrictionTypeEnumConverter : BizLogic.GuidEnumConverter<GameRestrictionType>
    {
        /// <summary>
        /// EstimatedMonthlySpend and TimeReminder are mapped here, although the restrictions report
        /// formats neither of them.
        /// </summary>
        public GameRestrictionTypeEnumConverter(BLGameRestrictionType types)
            : base(new System.Collections.Generic.Dictionary<GameRestrictionType, BizLogic.BLBaseGUID>
            {
                { GameRestrictionType.DepositLimit, types.DepositLimit },
                { GameRestrictionType.EstimatedMonthlySpend, types.EstimatedMonthlySpend },
                { GameRestrictionType.PokerBuyInLimit, types.PokerBuyInLimit },
                { GameRestrictionType.PokerLossLimit, types.PokerLossLimit },
                { GameRestrictionType.GameTimeLimit, types.GameTimeLimit },
                { GameRestrictionType.SelfExclusion, types.SelfExclusion },
                { GameRestrictionType.SelfExclusionRofus, types.SelfExclusionRofus },
                { GameRestrictionType.TimeReminder, types.TimeReminder },
                { GameRestrictionType.RemoteSystemLossLimit, types.RemoteSystemLossLimit },
                { GameRestrictionType.RemoteSystemSelfExclusion, types.RemoteSystemSelfExclusion },
                { GameRestrictionType.LimitsOnPokerSessions, types.LimitsOnPokerSessions },
            })
        {
        }
    }
}
