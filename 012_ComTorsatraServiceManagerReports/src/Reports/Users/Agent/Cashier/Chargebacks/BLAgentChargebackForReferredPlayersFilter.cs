/*
 * Filter for the referred-players chargeback report. It builds the common operation-list filter
 * and then clears its wallets, and it offers only the report period (with time) for ordering.
 * NoPaging marks the report as unpaged.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks
{
	/// <summary>
	/// Agent chargeback for referred players filter
	/// </summary>
	[Serializable]
	[NoPaging()]
	[ClassVersion("1.0")]
	internal class BLAgentChargebackForReferredPlayersFilter : BLCashOperationListFilter
	{
		#region Protected methods
		protected BLAgentChargebackForReferredPlayersFilter()
		{ }

		protected BLAgentChargebackForReferredPlayersFilter(IServer server)
			: base(server)
		{ }

		/// <summary>
		/// Deserialization constructor: the state comes back through the base, since this class
		/// adds no fields.
		/// </summary>
		protected BLAgentChargebackForReferredPlayersFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{ }
		#endregion

		#region Public methods
		/// <summary>
		/// Returns a new TOperationListFilter on each call.
		/// </summary>
		public override object GetTransport()
		{
			TOperationListFilter tFilter = new TOperationListFilter();

			InitFilter(tFilter);

			// This must follow InitFilter, or the shared initialisation would set the wallets
			// again.
			tFilter.wallets = null; // agents have no them

			return tFilter;
		}

		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ReportPeriodWithTime"
			};
		}
		#endregion
	}
}
