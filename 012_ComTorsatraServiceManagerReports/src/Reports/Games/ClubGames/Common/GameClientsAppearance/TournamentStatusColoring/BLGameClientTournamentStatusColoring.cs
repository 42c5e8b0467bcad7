/*
 * Holds the tournament status colors of the game client appearance and converts them to and from
 * the transport form. The list is replaced only as a whole, through SetStatuses.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.TournamentStatusColoring
{
	/// <summary>
	/// The colors of the tournament statuses: one tag appearance per status, kept in the order
	/// received.
	/// </summary>
	internal class BLGameClientTournamentStatusColoring : BLGameClientAppearanceSection, ITransportable<TGameClientTournamentStatusColoring>
	{
		private readonly List<BLTagAppearance> statuses;

		public BLGameClientTournamentStatusColoring()
		{
			statuses = new List<BLTagAppearance>();
		}

		/// <summary>
		/// A missing array gives no statuses.
		/// </summary>
		public BLGameClientTournamentStatusColoring(TGameClientTournamentStatusColoring transport) : base(transport)
		{
			// Each received appearance is wrapped as a Status tag, so the type never comes from
			// the transport.
			statuses = transport.statuses == null
				? new List<BLTagAppearance>()
				: transport.statuses.Select(status => new BLTagAppearance(status, TagType.Status)).ToList();
		}

		/// <summary>
		/// AsReadOnly wraps the live list, so a caller holding this view sees later changes made by
		/// SetStatuses.
		/// </summary>
		public IReadOnlyList<BLTagAppearance> Statuses => statuses.AsReadOnly();

		/// <summary>
		/// The list is cleared first and then the given items are copied in, so the result holds
		/// exactly those statuses, in their order.
		/// </summary>
		public void SetStatuses(IReadOnlyList<BLTagAppearance> statuses)
		{
			this.statuses.Clear();
			this.statuses.AddRange(statuses);
		}

		public TGameClientTournamentStatusColoring CreateTransport()
		{
			// The cast reaches CreateTransport through each tag's ITransportable interface. An
			// empty list gives an empty array, not null.
			var transport = new TGameClientTournamentStatusColoring
			{
				statuses = statuses.Select(status => ((ITransportable<TTagAppearance>)status).CreateTransport()).ToArray()
			};
			// This runs after the statuses are set, on the same transport object that is returned.
			InitTransport(transport);
			return transport;
		}
	}
}
