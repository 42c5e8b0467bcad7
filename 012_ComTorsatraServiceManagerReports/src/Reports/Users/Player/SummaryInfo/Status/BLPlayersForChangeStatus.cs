/*
 * Holds how many of the selected players are active, locked or restricted, copied from the
 * transport. The three counts are fixed once the object is built.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class BLPlayersForChangeStatus
	{
		private readonly int activePlayersCount;
		private readonly int lockedPlayersCount;
		private readonly int restrictedPlayersCount;

		/// <summary>
		/// Only the three counts are read from the transport. The server argument is accepted but
		/// not used here.
		/// </summary>
		public BLPlayersForChangeStatus(TPlayersForChangeStatus transport, IServer server)
		{
			activePlayersCount = transport.activePlayersCount;
			lockedPlayersCount = transport.lockedPlayersCount;
			restrictedPlayersCount = transport.restrictedPlayersCount;
		}

		public int ActivePlayersCount => activePlayersCount;
		public int LockedPlayersCount => lockedPlayersCount;
		public int RestrictedPlayersCount => restrictedPlayersCount;
	}
}
