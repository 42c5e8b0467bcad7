/*
 * Adapts the generic GUID single-selection list to jackpots by handing add and edit to
 * JackpotNavigationService and folding each dialog's result back into the list. Create and edit
 * permissions are copied from the service in the constructor. Viewing reuses both the edit
 * permission and the edit dialog. Both callbacks change the list only when their first argument is
 * true.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot {
    class JackpotSingleSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel> {
        readonly JackpotNavigationService jackpotNavigationService;

        public JackpotSingleSelectionViewModel(JackpotNavigationService jackpotNavigationService) {
            this.jackpotNavigationService = jackpotNavigationService;

            CreateEnabled = jackpotNavigationService.CreateEnabled;
            EditEnabled = jackpotNavigationService.EditEnabled;
            // Viewing opens the same edit dialog, so it is enabled exactly when editing is.
            ViewEnabled = EditEnabled;
        }

        protected override void OnAdd() {
            jackpotNavigationService.Add(OnCreate);
        }

        protected override void OnEdit(GuidItemViewModel parameter) {
            jackpotNavigationService.Edit(parameter.Key, OnSave);
        }

        protected override void OnView(GuidItemViewModel parameter) {
            OnEdit(parameter);
        }

        void OnCreate(bool isLoaded, BLJackpotInfo jackpotInfo) {
            if (isLoaded) {
                AddNewItem(new GuidItemViewModel(jackpotInfo.Guid, jackpotInfo.Name, true, true), true);
            }
        }

        void OnSave(bool isLoaded, BLJackpotInfo jackpotInfo) {
            if (isLoaded) {
                // The existing entry is found by the returned Guid and only its name is refreshed.
                UpdateItem(jackpotInfo.Guid, jackpotInfo.Name);
            }
        }

        public void SelectFirstAvailableJackpot() {
            if (Items != null) {
                // FirstOrDefault sets SelectedItem to null when Items is empty, while a null Items
                // leaves the current selection untouched.
                SelectedItem = Items.FirstOrDefault();
            }
        }
    }
}
