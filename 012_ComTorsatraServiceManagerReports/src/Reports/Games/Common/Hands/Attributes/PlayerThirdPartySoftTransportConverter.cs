/*
 * Converts transport records of players' third-party software into PlayerThirdPartySoft objects.
 * Each nickname is kept, and each software id is resolved to a display name through the server's
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
	public class PlayerThirdPartySoft
	{
		public PlayerThirdPartySoft(string nickname, IReadOnlyCollection<string> softNames)
		{
			Nickname = nickname;
			SoftNames = softNames;
		}

		public string Nickname { get; }
		public IReadOnlyCollection<string> SoftNames { get; }
	}

	public static class PlayerThirdPartySoftTransportConverter
	{
		public static IReadOnlyList<PlayerThirdPartySoft> Create(this TPlayerThirdPartySoft[] thirdPartySoft, IServer server)
		{
			// A null transport array yields an empty list, not null.
			if (thirdPartySoft == null)
			{
				return new List<PlayerThirdPartySoft>();
			}

			return thirdPartySoft.Select(player => player.Create(server)).ToList();
		}

		private static PlayerThirdPartySoft Create(this TPlayerThirdPartySoft thirdPartySoft, IServer server)
		{
			// Each id is looked up in the DYID_THIRD_PARTY_SOFT dictionary, and the names are
			// sorted with the default string comparer so the tooltip lists them in a stable order.
			var softNames = thirdPartySoft.soft.Select(id => GetDictionaryValueByKey("DYID_THIRD_PARTY_SOFT", id, server)).OrderBy(name => name).ToList();
			return new PlayerThirdPartySoft(thirdPartySoft.nickname, softNames);
		}
	}
}
