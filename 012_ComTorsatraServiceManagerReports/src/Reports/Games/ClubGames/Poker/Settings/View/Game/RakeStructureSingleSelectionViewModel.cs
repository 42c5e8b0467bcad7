/*
 * Single-choice list of rake structures. Its add, edit and view actions open the rake structure
 * dialogs through the navigation service, and the list is then updated from the result. The
 * Create, View and Edit enabled flags are copied from the service once, at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class RakeStructureSingleSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
    {
        private readonly RakeStructureNavigationService accessRuleNavigationService;

        public RakeStructureSingleSelectionViewModel(RakeStructureNavigationService accessRuleNavigationService)
        {
            this.accessRuleNavigationService = accessRuleNavigationService;
            CreateEnabled = accessRuleNavigationService.CreateEnabled;
            ViewEnabled = accessRuleNavigationService.ViewEnabled;
            EditEnabled = accessRuleNavigationService.EditEnabled;
        }

        protected override void OnAdd() => accessRuleNavigationService.Add(OnCreate);

        /// <summary>
        /// The item key is the rake structure GUID passed to the edit dialog, and OnSave refreshes
        /// the entry afterwards.
        /// </summary>
        protected override void OnEdit(GuidItemViewModel parameter) => accessRuleNavigationService.Edit(parameter.Key, OnSave);

        protected override void OnView(GuidItemViewModel parameter) => accessRuleNavigationService.View(parameter.Key);

        /// <summary>
        /// Only a completed load (isLoaded true) adds the new structure, as an editable, enabled
        /// item that becomes the selection; otherwise the list is left as it was.
        /// </summary>
        private void OnCreate(bool isLoaded, BLRakeStructureListItem rakeStructure)
        {
            if (isLoaded)
            {
                AddNewItem(new GuidItemViewModel(rakeStructure.Guid, rakeStructure.Name, editable: true, enabled: true), select: true);
            }
        }
  
        private void OnSave(bool isLoaded, BLRakeStructureListItem rakeStructure)
        {
            if (isLoaded)
            {
                // Replaces the name of the existing entry with this GUID.
                UpdateItem(rakeStructure.Guid, rakeStructure.Name);
            }
        }
    }
}
