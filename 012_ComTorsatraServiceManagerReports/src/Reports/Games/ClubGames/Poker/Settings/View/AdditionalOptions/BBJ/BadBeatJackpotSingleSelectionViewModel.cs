/*
 * Jackpot selection list whose add, edit and view commands go through the navigation service.
 * Create and edit availability come from the service's permissions, and viewing also uses the edit
 * permission. The game type and wallet ids are set from outside and passed along when a new
 * jackpot is created. The callbacks add a created jackpot to the list, or rename an edited one,
 * only when they report success.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    internal class BadBeatJackpotSingleSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
    {
        private readonly BadBeatJackpotNavigationService badBeatJackpotNavigationService;
        /// <summary>
        /// Both ids stay null until they are set, and they are read only at the moment OnAdd runs.
        /// </summary>
        private BLBaseGUID gameTypeId;
        private BLBaseGUID walletId;


        public BadBeatJackpotSingleSelectionViewModel(BadBeatJackpotNavigationService badBeatJackpotNavigationService)
        {
            this.badBeatJackpotNavigationService = badBeatJackpotNavigationService;

            CreateEnabled = badBeatJackpotNavigationService.CreateEnabled;
            EditEnabled = badBeatJackpotNavigationService.EditEnabled;
            ViewEnabled = badBeatJackpotNavigationService.EditEnabled;
        }

        protected override void OnAdd()
        {
            badBeatJackpotNavigationService.Add(OnCreate, gameTypeId, walletId);
        }

        protected override void OnEdit(GuidItemViewModel parameter)
        {
            badBeatJackpotNavigationService.Edit(parameter.Key, OnSave);
        }

        protected override void OnView(GuidItemViewModel parameter)
        {
            badBeatJackpotNavigationService.View(parameter.Key);
        }

        private void OnCreate(bool isLoaded, BLJackpotInfo jackpotInfo)
        {
            if (isLoaded)
            {
                // The new jackpot is added as an item keyed by its Guid; the second argument to
                // AddNewItem is true.
                AddNewItem(new GuidItemViewModel(jackpotInfo.Guid, jackpotInfo.Name, true, true), true);
            }
        }

        private void OnSave(bool isLoaded, BLJackpotInfo jackpotInfo)
        {
            if (isLoaded)
            {
                // Only the caption of the existing item with this Guid changes.
                UpdateItem(jackpotInfo.Guid, jackpotInfo.Name);
            }
        }

        public void SetGameTypeId(BLBaseGUID gameTypeId)
        {
            this.gameTypeId = gameTypeId;
        }

        public void SetWalletId(BLBaseGUID walletId)
        {
            this.walletId = walletId;
        }
    }
}
