/*
 * Builds links to "AgentExplorer" for an agent. The GUID-only constructor always requests the
 * link. The constructors that take agent objects pass the agent's network or selected face, so the
 * link shows only if the server admin may see that face.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class AgentExplorerLink : ExplorerLink
	{
		public AgentExplorerLink(BLGUID guid, IComparable value) : 
			base("AgentExplorer", guid, value)
		{
		}

		private AgentExplorerLink(BLGUID guid, IComparable value, string face) : 
			base("AgentExplorer", guid, value, face, true)
		{
		}

		/// <summary>
		/// Labels the link with the agent's login.
		/// </summary>
		public AgentExplorerLink(BLAgentInfo agent): this(agent, agent.Login)
		{
		}

		public AgentExplorerLink(BLAgentInfo agent, IComparable value) : this(agent.Guid, value, agent.Network)
		{
		}

		public AgentExplorerLink(BLAgentPersonal agent, IComparable value) : this(agent.Guid, value, agent.Face.SelectedItem)
		{
		}
	}
}
