/*
 * Holds a Chinese poker earn structure whose filter combines a name condition, seat and game-type
 * lists and an optional point-score range. Loading reads these from the first filter of the
 * transport, and CreateTransport writes them back as a single filter after the base fields and
 * stakes. Verify extends the base name check with range and empty-list errors, and minMaxGroupName
 * is only used to label the range error.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
	internal class ChinesePokerCompPointsEarnStructureBean : CompPointsEarnStructureBean
	{
		private readonly string minMaxGroupName;

		public ChinesePokerCompPointsEarnStructureBean(string minMaxGroupName, IServer server) : base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.PokerRake)
		{
			this.minMaxGroupName = minMaxGroupName;
		}

		public ChinesePokerCompPointsEarnStructureBean(TCompPointsEarnStructure transport, string minMaxGroupName) : base(transport)
		{
			this.minMaxGroupName = minMaxGroupName;
			// Throws if the transport has no filters, and the cast fails unless the first filter
			// is a Chinese poker filter.
			TChinesePokerGameFilter poker = (TChinesePokerGameFilter) transport.filter.First();
			NameCondition = poker.name;
			Seats = TLConverter.GetGUIDsList(poker.seats);
			GameTypes = TLConverter.GetGUIDsList(poker.gameTypes);
			PointScoreFrom = TLConverter.GetDecimalNullable(poker.pointScoreFrom);
			PointScoreTo = TLConverter.GetDecimalNullable(poker.pointScoreTo);
		}

		public IReadOnlyList<BLBaseGUID> GameTypes { get; set; }

		public decimal? PointScoreFrom { get; set; }

		public decimal? PointScoreTo { get; set; }

		public IReadOnlyList<BLBaseGUID> Seats { get; set; }

		public string NameCondition { get; set; }

		public override TCompPointsEarnStructure CreateTransport()
		{
			TCompPointsEarnStructure transport = base.CreateTransport();
			TChinesePokerGameFilter filter = new TChinesePokerGameFilter
				{
					name = TLConverter.PrepareString(NameCondition),
					gameTypes = TLConverter.PrepareGuidArray(GameTypes),
					pointScoreFrom = TLConverter.PrepareDecimal(PointScoreFrom),
					pointScoreTo = TLConverter.PrepareDecimal(PointScoreTo),
					seats = TLConverter.PrepareGuidArray(Seats)
				};

			// Replaces whatever filter the base transport had, so exactly one filter is sent.
			transport.filter = new TAbstractGameGroupFilter[] { filter };

			return transport;
		}

		public override ICollection<string> Verify()
		{
			ICollection<string> result = base.Verify();
			// A lifted comparison on nullable decimals is false when either bound is null, so an
			// open end passes; From 10 with To 5 reports the error, while From 5 with To 5 does
			// not.
			if (PointScoreFrom > PointScoreTo)
			{
				result.Add(string.Format(RANGE_ERROR_FORMAT, minMaxGroupName, name));
			}
			if (Seats == null || !Seats.Any())
			{
				result.Add(string.Format(FILTER_ERROR_FORMAT, "Seats", name));
			}
			if (GameTypes == null || !GameTypes.Any())
			{
				result.Add(string.Format(FILTER_ERROR_FORMAT, "Games", name));
			}
			return result;
		}
	}
}
