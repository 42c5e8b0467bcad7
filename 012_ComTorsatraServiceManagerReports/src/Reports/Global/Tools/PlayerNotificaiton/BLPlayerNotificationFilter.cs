/*
 * Holds a notification's audience, which is either a list of players or a rule, and converts it to
 * and from the transport form. Players stays null unless the transport supplied a list.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class BLPlayerNotificationFilter : ITransportable<TPlayerNotificationFilter>
	{
		public BLPlayerNotificationFilter()
		{
		}

		public BLPlayerNotificationFilter(TPlayerNotificationFilter transport, IServer server)
		{
			if (transport.players != null)
			{
				Players = transport.players.Select(user => new BLUser(user, server)).ToList();
			}

			// RuleName is read-only and is not written back by CreateTransport; only RuleGuid goes
			// back.
			RuleGuid = TLConverterBase.GetBaseGUID(transport.ruleGuid);
			RuleName = transport.ruleName;
		}

		public IReadOnlyList<BLUser> Players { get; set; }

		public BLBaseGUID RuleGuid { get; set; }
		public string RuleName { get; }

	    /// <summary>
	    /// An empty or null player list is sent as null rather than as an empty array.
	    /// </summary>
	    public TPlayerNotificationFilter CreateTransport()
		{
			return new TPlayerNotificationFilter
			{
				players = Players != null && Players.Any() ? Players.Select(player => player.CreateTransport()).ToArray() : null,
				ruleGuid = TLConverter.PrepareGuid(RuleGuid)
			};
		}
	}
}
