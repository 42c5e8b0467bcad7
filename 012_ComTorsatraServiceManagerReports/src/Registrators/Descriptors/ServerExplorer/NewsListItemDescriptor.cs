/*
 * Describes the news list report: GET_NEWS_LIST loads BLNewsListItem rows and BLNewsFilter filters
 * them. A six-entry action tree and a default edit action set what can be done to one item. The
 * class holds no state; each property returns a constant or a newly built object.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class NewsListItemDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_NEWS_LIST;
            }

            public override string Title { get => "News"; }

            public override Type TargetObjectType
            {
                get => typeof(BLNewsListItem);
            }

            public override Type FilterReportType
            {
                get => typeof(BLNewsFilter);
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // One separator divides editing and cloning from publishing, archiving and
                // deleting. A new array is built on every read.
                get => new ITreeConfigActionItem[]
                {
                    new EditNewsAction(),
                    new CloneNewsAction(),
                    new ActionSeparator(),
                    new PublishNewsAction(),
                    new ArchiveNewsAction(),
                    new DeleteNewsAction()
                };
            }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("News");
            }

            /// <summary>
            /// Matches the first ActionTree entry, EditNewsAction.
            /// </summary>
            public override System.Type DefaultActionType
            {
                get => typeof(EditNewsAction);
            }
        }
    }
}
