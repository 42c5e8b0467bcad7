/*
 * Adds an edit command for one selected advertisement row, using the same text for caption and
 * permission. Execute casts the selection to BLAdvertisement, so any other row type throws
 * InvalidCastException. It then starts AdvertisementsActionLogic with that row's Guid and Server.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class EditAdvertisementsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit advertisement";
        }

        protected override string Permission
        {
            get { return "Edit advertisement"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            var advertisement = (BLAdvertisement)selectedObject;
            new AdvertisementsActionLogic(advertisement.Guid, advertisement.Server).Call();
        }
    }
}
