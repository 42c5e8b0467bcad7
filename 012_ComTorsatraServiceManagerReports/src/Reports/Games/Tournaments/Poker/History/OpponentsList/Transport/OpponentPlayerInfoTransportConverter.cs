/*
 * Builds an OpponentPlayerInfo from its transport form by wrapping the public player data and
 * copying country, registration date, trusted flag, group names and attributes.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport
{
	internal static class OpponentPlayerInfoTransportConverter
	{
		public static OpponentPlayerInfo Create(this TOpponentPlayerInfo transport, IServer server)
		{
			return new OpponentPlayerInfo(new Users.Common.BLPublicPlayerInfo(transport.playerInfo, server))
			{
				CountryId = TLConverterBase.GetBaseGUID(transport.country),
				GroupNames = transport.groupNames?.Select(name => new Users.Player.Groups.Common.BLPlayerGroupName(name, server)).ToList(),
				RegistrationDate = TLConverterBase.GetDateTime(transport.registrationDate),
				Trusted = transport.trusted,
				Attributes = transport.attributes?.Select(attribute => new Users.Common.PlayerAttributes.PlayerAttribute(attribute, server)).ToList()
			};
		}
	}
}
