/*
 * Describes the imported operations report, which lists BLDataImportBatch items through
 * LIST_DATA_IMPORT_BATCHES. The filter type is BLDateWithPagingFilter, taken from the common
 * filters namespace rather than a report-specific one. No actions are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class DataImportBatchDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Imported operations";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.LIST_DATA_IMPORT_BATCHES;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLDataImportBatch);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLDateWithPagingFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text, "Imported data", differs from Title, so the two must be
				// changed separately.
				return new PermissionsInfo("Imported data");
			}
		}
	}
}
