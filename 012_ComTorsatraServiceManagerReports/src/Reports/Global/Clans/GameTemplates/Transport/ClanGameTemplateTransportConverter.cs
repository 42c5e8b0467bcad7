/*
 * Converts clan game templates between the transport-layer record and the business object, in both
 * directions. Reading goes through the constructor, which converts once and exposes the result as
 * Template. Writing goes through the static ConvertToTransport. Nested parts such as stakes,
 * buy-in and game speeds are handed to their own converters. Null game speed slots are kept in
 * place, so each position keeps its meaning through the round trip.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport
{
	/// <summary>
	/// Converter ClanGameTemplate from transport.
	/// </summary>
	internal class ClanGameTemplateTransportConverter
	{
		/// <summary>
		/// Conversion is eager, so a failure in any nested converter surfaces from this
		/// constructor.
		/// </summary>
		public ClanGameTemplateTransportConverter(TClanGameTemplate transport, IServer server)
		{
			this.Template = Create(transport, server);
		}

		public ClanGameTemplate Template { get; }

		#region Conversion

		/// <summary>
		/// Stakes and antes go to the ClanGameTemplate constructor, and every other field is set by
		/// the object initializer. Game speed entries are converted one at a time, and null entries
		/// stay null in their slot.
		/// </summary>
		private static ClanGameTemplate Create(TClanGameTemplate transport, IServer server)
		{
			var stakes = transport.stakes.Select(PokerStakesTransportConverter.Create).ToList();
			var antes = transport.ante.Select(TLConverter.GetDecimal).ToList();

			// The status arrives as a GUID. It is turned into the enum using the clan game
			// template status table from this server's cached session constants.
			var statusConverter = new GameTemplateStatusEnumConverter(SessionDataCache.Instance[server].Constants.ClanGameTemplateStatuses);

			return new ClanGameTemplate(stakes, antes)
			       {
				       Id = transport.guid.GetBaseGUID(),
				       BuyIn = BuyInTransportConverter.Create(transport.buyIn),
				       DisconnectionProtection = transport.disconnectionProtection,
				       ExpirationHours = TLConverter.GetDecimalArray(transport.expirationHours),
				       GameId = transport.game.GetBaseGUID(),
				       GameSpeed = transport.gameSpeed.Select(speed => speed == null ? null : GameSpeedTransportConverter.Create(speed)).ToList(),
				       Limits = transport.limits.GetGUIDsList(),
				       Password = transport.password,
				       RakeStructureId = transport.rakeStructureGuid.GetBaseGUID(),
				       RakeStructureName = transport.rakeStructureName,
				       Seats = transport.seats,
				       Status = statusConverter.CreateEnum(transport.status.GetBaseGUID()),
				       UserAccessRuleId = transport.uacRuleGuid.GetBaseGUID(),
				       UserAccessRuleName = transport.uacRuleName,
			       };
		}

		/// <summary>
		/// This is the inverse of Create. Each field is written back under its transport name,
		/// sequences become arrays, and null game speed entries stay null in place.
		/// </summary>
		public static TClanGameTemplate ConvertToTransport(ClanGameTemplate template, IServer server)
		{
			// This uses the same per-server status table as Create, here to map the enum back to
			// its GUID.
			var statusConverter = new GameTemplateStatusEnumConverter(SessionDataCache.Instance[server].Constants.ClanGameTemplateStatuses);

			return new TClanGameTemplate
			       {
				       guid = TLConverter.PrepareGuid(template.Id),
				       ante = TLConverter.PrepareDecimalArray(template.Antes.ToList()),
				       buyIn = BuyInTransportConverter.ConvertToTransport(template.BuyIn),
				       disconnectionProtection = template.DisconnectionProtection,
				       expirationHours = TLConverter.PrepareDecimalArray(template.ExpirationHours.ToList()),
				       game = TLConverter.PrepareGuid(template.GameId),
				       gameSpeed = template.GameSpeed.Select(speed => speed == null ? null : GameSpeedTransportConverter.CreateTransport(speed)).ToArray(),
				       limits = TLConverter.PrepareGUIDArray(template.Limits.ToList()),
				       password = template.Password,
				       rakeStructureGuid = TLConverter.PrepareGuid(template.RakeStructureId),
				       rakeStructureName = template.RakeStructureName,
				       seats = template.Seats.ToArray(),
				       stakes = template.Stakes.Select(PokerStakesTransportConverter.ConvertToTransport).ToArray(),
				       status = TLConverter.PrepareGuid(statusConverter.CreateId(template.Status)),
				       uacRuleGuid = TLConverter.PrepareGuid(template.UserAccessRuleId),
				       uacRuleName = template.UserAccessRuleName,
			       };
		}

		#endregion
	}
}
