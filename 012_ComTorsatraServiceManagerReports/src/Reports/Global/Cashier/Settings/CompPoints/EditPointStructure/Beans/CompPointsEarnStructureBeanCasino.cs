/*
 * Holds a casino earn structure whose filter matches machine name, room name and a list of game
 * names. A new structure takes the bet-sum structure type from the server's session constants,
 * while a loaded one copies the filter fields from the first filter of the transport.
 * CreateTransport adds them back as the only filter, and Verify adds an empty-games error to the
 * base name check.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
	internal class CompPointsEarnStructureBeanCasino : CompPointsEarnStructureBean
	{
		public CompPointsEarnStructureBeanCasino(IServer server) : base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.BetSum)
		{
		}

		public CompPointsEarnStructureBeanCasino(IServer server, TCompPointsEarnStructure transport) : base(transport)
		{
			// Throws if the transport has no filters, and the cast fails unless the first one is a
			// casino filter.
			TCasinoGroupFilter casino = (TCasinoGroupFilter) transport.filter.First();
			this.MachineName = casino.machineName;
			this.RoomName = casino.roomName;
			this.Games = casino.gameNames.ToList();
		}

		public IReadOnlyList<string> Games { get; set; }

		public string MachineName { get; set; }

		public string RoomName { get; set; }

		public override TCompPointsEarnStructure CreateTransport()
		{
			TCompPointsEarnStructure transport = base.CreateTransport();
			TCasinoGroupFilter casino = new TCasinoGroupFilter
			{
				machineName = TLConverter.PrepareString(this.MachineName),
				roomName = TLConverter.PrepareString(this.RoomName),
				gameNames = this.Games.ToArray()
			};

			transport.filter = new TAbstractGameGroupFilter[] { casino };

			return transport;
		}

		public override ICollection<string> Verify()
		{
			ICollection<string> result = base.Verify();
			if (this.Games == null || !this.Games.Any())
			{
				result.Add(string.Format(FILTER_ERROR_FORMAT, "Games", this.name));
			}
			return result;
		}
	}
}
