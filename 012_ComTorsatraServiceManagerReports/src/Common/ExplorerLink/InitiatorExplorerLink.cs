/*
 * Links an initiator to the explorer for its type, looked up among the server's session constants.
 * The GUID is rebuilt from the initiator's GUID and the server. The initiator's face goes through
 * the base face check, so the link shows only if it was requested, the type resolved and the admin
 * may see that face.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class InitiatorExplorerLink : ExplorerLink
	{
		public InitiatorExplorerLink(BLInitiator initiator, IServer server) : this(initiator, initiator.Name, server)
		{
		}

		public InitiatorExplorerLink(BLInitiator initiator, IComparable value, IServer server, bool showLink = true) : 
			base(GetExplorerByInitiatorType(initiator.Type, server), new BLGUID(initiator.Guid, server),
				value, initiator.Face, showLink)
		{
		}

		/// <summary>
		/// Affiliates map to "WebmasterExplorer" and clans to "ClubExplorer". Any other type
		/// returns an empty name, which keeps the link hidden.
		/// </summary>
		private static string GetExplorerByInitiatorType(BLBaseGUID initiatorType, IServer server)
		{
			BLInitiatorTypes initiatorTypes = SessionDataCache.Instance[server].Constants.InitiatorTypes;

			if (initiatorTypes.Affiliate.Equals(initiatorType))
			{
				return "WebmasterExplorer";
			}

			if (initiatorTypes.Agent.Equals(initiatorType))
			{
				return "AgentExplorer";
			}

			if (initiatorTypes.Player.Equals(initiatorType))
			{
				return "PlayerExplorer";
			}

			if (initiatorTypes.Clan.Equals(initiatorType))
			{
				return "ClubExplorer";
			}

			return string.Empty;
		}
	}
}
