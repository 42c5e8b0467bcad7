/*
 * Describes the root report of the Sit'n'Go Explorer. It has an empty title and a hidden filter.
 * It loads BLSitNGoInfo through GET_POKER_TOURNAMENT_INFO and takes IGUIDArray as its filter type.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	public class SitNGoInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return ""; }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_POKER_TOURNAMENT_INFO; }
		}

		public override bool VisibleFilter
		{
			// Returns false, where the players and actions history reports return true.
			get { return false; }
		}

		public override Type TargetObjectType
		{
			get { return typeof (BLSitNGoInfo); }
		}

		public override Type FilterReportType
		{
			// Uses IGUIDArray as the filter type, where the other reports use their own BL filter
			// classes.
			get { return typeof (IGUIDArray); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			get { return new PermissionsInfo("Sit'n'Go info (Sit'n'Go Explorer)"); }
		}
	}
}
