/*
 * Holds the inputs for the players balance turnover per face report: a reporting period, faces and
 * currencies. The server constructor draws its currency choices from the session's cached wallet
 * names, and only from those wallets that carry the External attribute. CreateTransport turns the
 * three selections into a TPlayersBalanceTurnoverPerFaceFilter. GetOrderProperties returns the
 * properties in the same order they are declared.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace
{
    internal class BLPlayersBalanceTurnoverPerFaceFilter : BLBaseRequestReportFilter
    {
        [DisplayText("Reporting period")]
	    public BLDateTimeRange ReportingPeriod { get; set; }

        [DisplayText("Faces")]
        public FaceFilter Faces { get; set; }

        [DisplayText("Currencies")]
	    public MultiSelector<BLBaseGUID, string> Currencies { get; set; }

      
        public override WebDocPage WebDocPage
		    => WebDocPages.DOCS_URL_REQREPORTS_PLAYERS_BALANCE_TURNOVER_PER_FACE;

        /// <summary>
        /// This constructor leaves ReportingPeriod, Faces and Currencies null.
        /// </summary>
        public BLPlayersBalanceTurnoverPerFaceFilter() : base() { }
        
        public BLPlayersBalanceTurnoverPerFaceFilter(IServer server) : base(server)
        {
	        this.ReportingPeriod = new BLDateTimeRange();
	        this.Faces = new FaceFilter(server);
	        // The cache is looked up for each server, so the currency list reflects the wallets of
	        // the server that was passed in.
	        var wallets = SessionDataCache.Instance[server].GetWalletNames(WalletAttribute.External);
	        // The selector's keys are wallet GUIDs and its values are display names.
	        // CreateTransport sends the keys that were selected.
	        this.Currencies = new MultiSelector<BLBaseGUID, string>(wallets);
        }

        public override TReportFilter CreateTransport()
            => new TPlayersBalanceTurnoverPerFaceFilter
            {
                reportingPeriod = TLConverter.PrepareDateRange(this.ReportingPeriod, false),
                faces = TLConverter.PrepareNetworkNamesArray(Faces),
                currencies = TLConverter.PrepareGUIDArray(this.Currencies)
            };

		public override string[] GetOrderProperties()
			=> new[] { nameof(ReportingPeriod), nameof(Faces), nameof(Currencies) }; 
    }
}
