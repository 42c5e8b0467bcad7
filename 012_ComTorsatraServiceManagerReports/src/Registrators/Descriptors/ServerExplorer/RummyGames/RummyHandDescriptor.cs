/*
 * Describes the rummy hands history report. It binds GET_RUMMY_HANDS_HISTORY to BLRummyHand rows
 * and BLRummyHandFilter. In these files it is created only inside RummyTableDescriptor.ReportTree,
 * not by any folder. Its single action is also its default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
	public class RummyHandDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Rummy hands history"; }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_RUMMY_HANDS_HISTORY; }
		}

		public override Type TargetObjectType
		{
			get { return typeof(BLRummyHand); }
		}

		public override Type FilterReportType
		{
			get { return typeof(BLRummyHandFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			get { return new PermissionsInfo("Rummy hands history (Server Explorer)"); }
		}

		public override Type DefaultActionType
		{
			get { return typeof(ViewDetailedHandHistoryForRummyAction); }
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// A one-element list whose only entry matches DefaultActionType, so the default
				// and the whole action list are the same action.
				return new ITreeConfigActionItem[]
				{
			new ViewDetailedHandHistoryForRummyAction()
				};
			}
		}
	}
}
