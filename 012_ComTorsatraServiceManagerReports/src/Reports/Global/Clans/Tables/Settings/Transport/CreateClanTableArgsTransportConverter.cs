/*
 * Maps CreateClanTableArgs field by field onto the wire type TCreateClanTableArgs. GUIDs go
 * through TLConverter.PrepareGuid, and decimals, including the nullable Ante, go through
 * PrepareDecimal. BuyIn, GameSpeed and Stakes use their own transport converters. Name, Password
 * and Seats are copied unchanged.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.Transport
{
    internal static class CreateClanTableArgsTransportConverter
    {
        public static TCreateClanTableArgs ConvertToTransport(this CreateClanTableArgs args)
        {
            // Some wire names differ from the model's: Expiration becomes expirationHours, ClanId
            // becomes clanGuid and UserAccessRuleId becomes uacRuleGuid.
            var data = new TCreateClanTableArgs
            {
                ante = TLConverter.PrepareDecimal(args.Ante),
                buyIn = args.BuyIn.ConvertToTransport(),
                clanGuid = TLConverter.PrepareGuid(args.ClanId),
                expirationHours = TLConverter.PrepareDecimal(args.Expiration),
                game = TLConverter.PrepareGuid(args.GameId),
                gameSpeed = args.GameSpeed.CreateTransport(),
                limit = TLConverter.PrepareGuid(args.LimitId),
                name = args.Name,
                password = args.Password,
                rakeStructureGuid = TLConverter.PrepareGuid(args.RakeStructureId),
                seats = args.Seats,
                stakes = args.Stakes.ConvertToTransport(),
                uacRuleGuid = TLConverter.PrepareGuid(args.UserAccessRuleId)
            };

            return data;
        }
    }
}
