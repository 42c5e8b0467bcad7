/*
 * Edits an enter-lobby mission through two multi-select lists, one for operating systems and one
 * for session client types. Init loads the selectable items of both lists from the server
 * dictionaries and the session data. SetMission pushes the mission's ids into the selectors,
 * SaveMission reads the selections back into the mission, and CreateMission starts with empty
 * lists. SetReadOnly forwards the flag to both selectors as well as to the base.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.CheckedListBox;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.View
{
    internal class EnterLobbyMissionDetailsViewModel : MissionDetailsViewModel<EnterLobbyMission>
    {
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;

        public EnterLobbyMissionDetailsViewModel(BLSessionData sessionData, ServerDictionaries serverDictionaries)
        {
            this.sessionData = sessionData;
            this.serverDictionaries = serverDictionaries;
            OperatingSystemTypeViwModel = new SelectedItemsViewModel<BLBaseGUID>();
            SessionClientTypesViewModel = new SelectedItemsViewModel<BLBaseGUID>();
        }

        public SelectedItemsViewModel<BLBaseGUID> OperatingSystemTypeViwModel { get; }
        public SelectedItemsViewModel<BLBaseGUID> SessionClientTypesViewModel { get; }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_ENTER_LOBBY;

        private BLConstants Constants => sessionData.Constants;

        public override void Init(MissionBasedContestBean bean)
        {
            InitOperatingSystems();
            InitClientTypes();
        }

        private void InitOperatingSystems()
        {
            // The operating system choices are the full DYID_OPERATING_SYSTEM_TYPE dictionary,
            // with no filtering.
            var operatingSystemNames = serverDictionaries.GetDictionary("DYID_OPERATING_SYSTEM_TYPE");
            OperatingSystemTypeViwModel.Init(operatingSystemNames);
        }

        private void InitClientTypes()
        {
            var clientCategories = Constants.SessionClientCategory;
            // Only the desktop and mobile categories count as player clients; client types in
            // other categories are left out of the list.
            var playerClientCategoryIds = new List<BLBaseGUID>
            {
                clientCategories.ClientDesktop,
                clientCategories.ClientMobile
            };

            // Keeps client types in those two categories and then drops the Flash type even if it
            // falls in one of them; for example a mobile client passes, while a desktop-category
            // client whose id is the Flash type does not.
            var idsToShow = sessionData.SessionClientTypes.Values
                .Where(client => playerClientCategoryIds.Contains(client.CategoryId))
                .Where(client => !client.Id.Equals(Constants.SessionClientTypes.Flash))
                .Select(client => client.Id)
                .ToList();

            var sessionClientNames = serverDictionaries.GetDictionary("DYID_SESSION_CLIENT");
            // Builds the shown id-to-name map from the filtered ids only, looking each name up in
            // the DYID_SESSION_CLIENT dictionary, so the selector offers only the filtered client
            // types.
            var sessionClientNamesToShow = idsToShow.ToDictionary(id => id, id => sessionClientNames[id]);
            SessionClientTypesViewModel.Init(sessionClientNamesToShow);
        }

        public override void SetReadOnly(bool isReadonly)
        {
            base.SetReadOnly(isReadonly);
            OperatingSystemTypeViwModel.IsReadOnly = isReadonly;
            SessionClientTypesViewModel.IsReadOnly = isReadonly;
        }

        protected override EnterLobbyMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new EnterLobbyMission(names);
        }

        protected override void SetMission(EnterLobbyMission mission)
        {
            OperatingSystemTypeViwModel.SetSelectedItems(mission.OperatingSystemTypes);
            SessionClientTypesViewModel.SetSelectedItems(mission.SessionClientTypes);
        }

        protected override void SaveMission(EnterLobbyMission mission)
        {
            // The setters copy the returned ids into the mission's own lists, replacing whatever
            // it held.
            mission.SetOperatingSystemTypes(OperatingSystemTypeViwModel.GetSelectedItems());
            mission.SetSessionClientTypes(SessionClientTypesViewModel.GetSelectedItems());
        }
    }
}
