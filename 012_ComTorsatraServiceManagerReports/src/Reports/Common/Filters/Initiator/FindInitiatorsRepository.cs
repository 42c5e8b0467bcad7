using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	/// <summary>
	/// This class declares only a constructor that binds it to a server.
	/// </summary>
	[SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	internal class FindInitiatorsRepository : BaseRepository
	{
		public FindInitiatorsRepository(IServer server) : base(server)
		{
		}
	}
}
