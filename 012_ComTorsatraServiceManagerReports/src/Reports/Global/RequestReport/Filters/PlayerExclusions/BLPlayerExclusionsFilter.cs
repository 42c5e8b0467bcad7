/*
 * Holds the user's choices for the player-exclusions request report: exclusion types, the start
 * date range and faces. The server constructor fills each selector with its choices.
 * CreateTransport packs those selections into a TPlayerExclusionsFilter for the transport layer.
 * GetOrderProperties fixes the order in which the properties are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions
{
	internal class BLPlayerExclusionsFilter : BLBaseRequestReportFilter
	{
		[DisplayText("Exclusion type")]
		public ListSelector ExclusionTypes { get; set; }

		[DisplayText("Exclusion started")]
		public BLDateTimeRange ExcludedFrom { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

	    public override WebDocPage WebDocPage 
			=> WebDocPages.DOCS_URL_REQREPORTS_PLAYER_EXCLUSIONS;
	    
	    public BLPlayerExclusionsFilter(IServer server) : base(server)
		{
			// The dictionary key here must match the one that BLPlayerExclusionsFilterView passes
			// to FormatDictionary, so that selected IDs map back to the same names.
			this.ExclusionTypes = TLConverter.GetListSelector("DYID_PLAYER_EXCLUSION_TYPE", server);
			this.ExcludedFrom = new BLDateTimeRange();
			this.Face = new FaceFilter(server);
		}

		/// <summary>
		/// This constructor sets no properties, so ExclusionTypes, ExcludedFrom and Face stay null
		/// until something assigns them.
		/// </summary>
		private BLPlayerExclusionsFilter() { }

		public override TReportFilter CreateTransport()
		{
			var result = new TPlayerExclusionsFilter
			{
				exclusionTypes = TLConverter.PrepareGUIDArray(this.ExclusionTypes),
				excludedFrom = TLConverter.PrepareDateRange(this.ExcludedFrom, false),
				faces = TLConverter.PrepareNetworkNamesArray(this.Face)
			};
			return result;
		}
		public override string[] GetOrderProperties() 
			=> new[] { nameof(ExcludedFrom), nameof(ExclusionTypes), nameof(Face) };
	}
}
