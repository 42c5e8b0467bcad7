/*
 * Turns one transport restriction into its business-logic object, choosing the class by the
 * transport's runtime type. The restriction type GUID is resolved to GameRestrictionType through
 * the server's cached constants, and the set-on date is converted before the switch, so both feed
 * either result.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit.Transport
{
    static class GameRestrictionTransportConverter
    {
        public static BaseGameRestriction Create(this TBaseGameRestriction transport, IServer server)
        {
            var constants = SessionDataCache.Instance[server].Constants;
            // A new type converter is built on each call from this server's session cache
            // constants.
            var type = new GameRestrictionTypeEnumConverter(constants.GameRestrictionType).CreateEnum(transport.type.GetBaseGUID());

            var setOnDate = transport.setOnDate.GetDateTime();

            switch (transport)
            {
                // Switch cases are tried in order; this one copies every loss and cooldown field,
                // with money amounts as nullable Money.
                case TLimitsOnPokerSessionsGameRestriction limitOnPokerSessions:
                    return new LimitsOnPokerSessionsGameRestriction(type, setOnDate)
                    {
                        Cooldown = limitOnPokerSessions.cooldown,
                        CooldownFinishDate = limitOnPokerSessions.cooldownFinishDate.GetDateTime(),
                        CooldownPeriod = limitOnPokerSessions.cooldownPeriod,
                        CooldownPeriodLeft = limitOnPokerSessions.cooldownPeriodLeft,
                        Deleting = limitOnPokerSessions.deleting,
                        LossAmount = limitOnPokerSessions.lossAmount.GetMoneyNullable(),
                        LossAmountLeft = limitOnPokerSessions.lossAmountLeft.GetMoneyNullable(),
                        LossFinishDate = limitOnPokerSessions.lossFinishDate.GetDateTime(),
                        LossPeriod = limitOnPokerSessions.lossPeriod,
                        LossPeriodLeft = limitOnPokerSessions.lossPeriodLeft
                    };

                case TGameRestriction gameRestriction:
                    // The period type is turned into its display name through the
                    // DYID_RESTRICTION_PERIOD_TYPE dictionary; the report prints that name before
                    // each limit.
                    var periodName = TLConverter.GetDictionaryValueByKey("DYID_RESTRICTION_PERIOD_TYPE", gameRestriction.periodType, server);

                    return new GameRestriction(setOnDate, type, periodName)
                    {
                        ChipsLimit = gameRestriction.chipsLimit.GetMoneyNullable(),
                        TimeLimit = gameRestriction.timeLimit,
                        Name = gameRestriction.name
                    };
            }

            // Any other transport type ends here with a LogicException naming its type.
            throw new LogicException($"Unknown type: {transport.GetType()}");
        }
    }
}
