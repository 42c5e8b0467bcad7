/*
 * Registers the game client appearance settings report. Settings load through
 * GET_GAME_CLIENTS_APPEARANCE_SETTINGS into BLGameClientAppearanceReport, the empty filter is
 * hidden, and ChangeAppearanceAction is the lone action and the default.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class GameClientAppearanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Game client appearance";
        public override bool VisibleFilter => false;
        public override IList<ITreeConfigActionItem> ActionTree =>
             new ITreeConfigActionItem[]
             {
                new ChangeAppearanceAction()
             };
        public override Type DefaultActionType => typeof(ChangeAppearanceAction);
        public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_CLIENTS_APPEARANCE_SETTINGS;
        public override Type TargetObjectType => typeof(BLGameClientAppearanceReport);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        /// <summary>
        /// The permission text carries its Server Explorer &gt; Poker Games location, which Title
        /// does not.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Game client appearance (Server Explorer > Poker Games)");
        /// <summary>
        /// Unlike the other descriptors here, this one also overrides WebDocPage, taking the
        /// DOCS_URL_TAGS_START entry from WebDocPages.
        /// </summary>
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_TAGS_START;
    }
}
