/*
 * Wires a new create-agent form and a service bound to the given server into a presenter and shows
 * it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
	internal class CreateAgentActionLogic
	{
		private readonly IServer server;

		public CreateAgentActionLogic(IServer server)
		{
			this.server = server;
		}

		public void Call()
		{
			new CreateAgentPresenter(new CreateAgentForm(), new CreateAgentService(server)).Show();
		}
	}
}
