/*
 * Holds the editable state of the player deposit limits request filter and serializes it into a
 * TPlayerDepositLimitsFilter. The constructor creates the face filter, the limit-type list from
 * the "SYNTH_RESTRICTION_PERIOD_TYPE" dictionary and an empty decimal range. Callers then mutate
 * these through the exposed properties, and ShowAll decides which of them CreateTransport sends.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Helpers.WebDocPages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	internal class BLPlayerDepositLimitsFilter : BLBaseRequestReportFilter
	{
		private readonly FaceFilter _faces;
		private readonly ListSelector _limitTypes;
		private readonly BLDecimalRange _limits;
		/// <summary>
		/// Defaults to true, so a new filter requests all limits until ShowAll is set to false.
		/// </summary>
		private bool _showAll = true;

		public BLPlayerDepositLimitsFilter(IServer server) : base(server)
		{
			this._faces = new FaceFilter(server);
			this._limitTypes = TLConverter.GetListSelector("SYNTH_RESTRICTION_PERIOD_TYPE", server);
			this._limits = new BLDecimalRange();
		}

		#region Properties

		public FaceFilter Faces => _faces;
		public ListSelector LimitTypes => _limitTypes;
		public BLDecimalRange Limits => _limits;

		public bool ShowAll
		{
			get => _showAll;
			set => _showAll = value;
		}

		#endregion

		#region Overrides of BLBaseRequestReportFilter

		public override WebDocPage WebDocPage => DOCS_URL_REQREPORTS_PLAYER_DEPOSIT_LIMITS;

		public override TReportFilter CreateTransport()
		{
			var transport = new TPlayerDepositLimitsFilter();

			transport.faces = TLConverter.PrepareNetworkNamesArray(_faces);

			// With ShowAll, limitTypes and limits stay unset on the transport, so any stored
			// selection is ignored; faces are sent in both branches.
			if (_showAll)
			{
				transport.showAll = true;
			}
			else
			{
				transport.limitTypes = TLConverter.PrepareGUIDArray(_limitTypes);
				transport.limits = TLConverter.PrepareDecimalRange(_limits);
			}

			return transport;
		}

		#endregion
	}
}
