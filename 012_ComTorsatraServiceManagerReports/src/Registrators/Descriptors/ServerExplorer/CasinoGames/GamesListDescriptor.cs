/*
 * Describes the casino games list entry of the report tree by overriding ReportDescriptor
 * properties: a fixed title, the GET_GAMES_LIST loading method, CasinoGamesReport rows filtered by
 * CasinoGamesListFilter, a permission entry and an action menu. The class stores no state. Each
 * getter returns a fixed value or builds a new object every time it is read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
    public class GamesListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Games list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_GAMES_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(CasinoGamesReport);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(CasinoGamesListFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Uses the string-array constructor with a single name, while the other
                // descriptors here pass one plain string. A new PermissionsInfo is built on each
                // read.
                return new PermissionsInfo(new string[] { "Casino games list" });
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Three actions split into three groups by two separators. The array has a fixed
                // size, so calling Add or Remove on it through IList throws NotSupportedException.
                return new ITreeConfigActionItem[]
                {
                    new EditGameAction(),
                    new ActionSeparator(),
                    new ResetSlotGameAction(),

                    new ActionSeparator(),                 
                    new ViewGameStatisticsAction()
                };
            }
        }

        /// <summary>
        /// Names EditGameAction, which is also the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof(EditGameAction);
            }
        }
    }
}
