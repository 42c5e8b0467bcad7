/*
 * A selection list of bounty jackpots. Its add, edit and view actions are delegated to
 * BountyJackpotService, and callbacks fold the resulting jackpot back into the list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty
{
    internal class BountyJackpotSingleSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
    {
        private readonly BountyJackpotService service;
        public BountyJackpotSingleSelectionViewModel(BountyJackpotService service)
        {
            this.service = service;

            // Permissions are copied once, when the object is built. ViewEnabled takes the
            // service's EditEnabled value.
            CreateEnabled = service.CreateEnabled;
            EditEnabled = service.EditEnabled;
            ViewEnabled = service.EditEnabled;
        }

        protected override void OnAdd()
        {
            service.Create(OnCreate);
        }

        protected override void OnEdit(GuidItemViewModel parameter)
        {
            service.Edit(parameter.Key, OnSave);
        }

        private void OnCreate(bool isLoaded, BLJackpotInfo jackpotInfo)
        {
            // If the service reports nothing loaded, the list is left unchanged.
            if (!isLoaded)
            {
                return;
            }

            // The new entry uses the jackpot's Guid and name.
            var newItem = new GuidItemViewModel(jackpotInfo.Guid, jackpotInfo.Name, true, true);
            AddNewItem(newItem, true);
        }

        private void OnSave(bool isLoaded, BLJackpotInfo jackpotInfo)
        {
            if (!isLoaded)
            {
                return;
            }

            // Renames the existing entry whose key matches the jackpot's Guid.
            UpdateItem(jackpotInfo.Guid, jackpotInfo.Name);
        }

        protected override void OnView(GuidItemViewModel parameter)
        {
            // Viewing makes the same Edit call with the same OnSave callback as editing.
            service.Edit(parameter.Key, OnSave);
        }
    }
}
