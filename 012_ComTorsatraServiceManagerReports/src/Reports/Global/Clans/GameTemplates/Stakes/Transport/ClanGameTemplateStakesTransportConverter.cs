/*
 * Turns a transport stakes object into ClanGameTemplateStakes by converting each stakesAnte entry
 * with PokerStakesTransportConverter, keeping their order.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.Transport;

internal class ClanGameTemplateStakesTransportConverter {
	public ClanGameTemplateStakesTransportConverter(TClanGameTemplateStakes transport, IServer server) {
		ClanGameTemplateStakes = Create(transport);
	}

	public ClanGameTemplateStakes ClanGameTemplateStakes { get; }

	public static ClanGameTemplateStakes Create(TClanGameTemplateStakes clanGameTemplateStakesAnte) {
		// An empty stakesAnte list makes the ClanGameTemplateStakes constructor throw
		// TorsatraException.
		return new ClanGameTemplateStakes(
			clanGameTemplateStakesAnte.stakesAnte.Select(stakes => PokerStakesTransportConverter.Create(stakes)).ToList()
		);
	}
}
