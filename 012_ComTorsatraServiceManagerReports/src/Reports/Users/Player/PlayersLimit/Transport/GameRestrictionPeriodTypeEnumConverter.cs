/*
 * Pairs each GameRestrictionPeriodType value, None included, with the server GUID held for it in
 * BLGameRestrictionPeriodType, giving GuidEnumConverter the table it translates between.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit.Transport
{
    class GameRestrictionPeriodTypeEnumConverter : BizLogic.GuidEnumConverter<GameRestrictionPeriodType>
    {
        public GameRestrictionPeriodTypeEnumConverter(BLGameRestrictionPeriodType types)
            : base(new System.Collections.Generic.Dictionary<GameRestrictionPeriodType, BizLogic.BLBaseGUID>
            {
                { GameRestrictionPeriodType.None, types.None },
                { GameRestrictionPeriodType.Daily, types.Daily },
                { GameRestrictionPeriodType.Weekly, types.Weekly },
                { GameRestrictionPeriodType.Monthly, types.Monthly },
            })
        {
        }
    }
}
