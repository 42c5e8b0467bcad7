/*
 * Builds the business object for one requested report from its transport record: the initiator's
 * login, the report type selector, the requested and completed times, the status as both an enum
 * and a dictionary string, and a view of its filter. The display attributes label the properties,
 * and GetOrderProperties gives the order in which six of them are listed.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using CSharpFunctionalExtensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
	[ClassVersion("1.4")]
	internal class BLRequestedReport : BLReportBase
	{
		protected BLRequestedReport(
			TRequestedReport transport,
			IServer server)
			: base(transport, server)
		{
			// A deleted record stops after base initialisation, so every property here keeps its
			// default: null strings and objects, and default DateTime values.
			if (StatusState == ObjectStatus.Deleted)
			{
				return;
			}

			Completed = transport.completed.GetDateTime();

			// FilterView stays null when the transport carries no filter.
			if (transport.filter is not null)
			{
				FilterView = RequestedReportTransportFactory.GetViewTypes(transport.filter, server);
			}

			BLUser user = transport.initiator.GetUser(server);
			Initiator = UserHelper.GetLogin(user);
			ReportType = TLConverter.GetTypesSelector("DYID_REQUESTED_REPORT_TYPE", server, transport.reportType);
			Requested = transport.requested.GetDateTime();
			// Status and StatusString both come from this one id; the dictionary indexer throws
			// KeyNotFoundException when the id has no entry.
			BLBaseGUID statusId = transport.status.GetBaseGUID();

			Status = new RequestedReportStatusEnumConverter(Constants.RequestedReportStatuses).CreateEnum(statusId);

			IReadOnlyDictionary<BLBaseGUID, string> dictionary = ServerDictionaries.GetDictionary("DYID_REQUESTED_REPORT_STATUS");
			StatusString = dictionary[statusId];
		}

		/// <summary>
		/// Leaves every property at its default value.
		/// </summary>
		protected BLRequestedReport()
		{
		}

		[CommonCategory]
		[DisplayText("Filters")]
		public BLBaseReportFilterView FilterView { get; }

		[CommonCategory]
		[DisplayText("Initiator")]
		public string Initiator { get; }

		[CommonCategory]
		[DisplayText("Report type")]
		public TypesSelector ReportType { get; }

		[CommonCategory]
		[DisplayText("Requested")]
		[DisplayFormatString("G")]
		public DateTime Requested { get; }

		[CommonCategory]
		[DisplayText("Status")]
		public string StatusString { get; }

		[CommonCategory]
		[DisplayText("Completed")]
		[DisplayFormatString("G")]
		public DateTime Completed { get; }

		public RequestedReportStatus Status { get; }

		public override string GetCaption()
		{
			return "Requested Reports List";
		}

		/// <summary>
		/// nameof keeps this list in step with property renames; Status is not included.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[] { nameof(Initiator), nameof(ReportType), nameof(FilterView), nameof(Requested), nameof(Completed), nameof(StatusString) };
		}
	}
}
