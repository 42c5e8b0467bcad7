/*
 * Formats a player deposit limits transport into read-only values for the report view. Faces are
 * always formatted. Limit types and the money range are formatted only when showAll is false;
 * otherwise both properties stay null.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	internal class BLPlayerDepositLimitsFilterView : BLBaseReportFilterView
	{
		public BLPlayerDepositLimitsFilterView(TPlayerDepositLimitsFilterView transport, IServer server) : base(transport, server)
		{
			Face = FormatFaces(transport.faces, transport.allFaces);

			ShowAll = transport.showAll;
			if (!ShowAll)
			{
				LimitTypes = FormatDictionary("SYNTH_RESTRICTION_PERIOD_TYPE", transport.limitTypes, transport.allLimitTypes);
				// The range is formatted with the session's default wallet type, not a wallet
				// taken from the transport.
				Limits = FormatMoneyRange(transport.limits, sessionData.DefaultWalletType.Guid);
			}
		}

		#region Properties

		public (bool all, IReadOnlyList<string> data)? Face { get; }

		public (bool all, IReadOnlyList<string> data)? LimitTypes { get; }

		public string Limits { get; }

		public bool ShowAll { get; }

		#endregion
	}
}
