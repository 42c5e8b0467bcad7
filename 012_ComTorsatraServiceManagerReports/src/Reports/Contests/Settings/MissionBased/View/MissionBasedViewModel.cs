/*
 * Edits the settings of a mission-based contest: a hide-leaderboard flag and a list of mission
 * rows. The contest editor calls Init first, which stores the mission-based bean. SetData and
 * SetParameters then read that bean and fill the rows, and Save writes the rows back into a new
 * parameters object. Adding or editing a mission is handed to the navigation service. Saved
 * missions come back as MissionSavedMessage on the messenger, which adds a row or refreshes one.
 * Every change to the row collection reruns validation, which reports an error while the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.View
{

    internal class MissionBasedViewModel : ContestParametersViewModel, IPlayersFilterViewModelContainer
    {

        private readonly DialogService dialogService;
        private readonly MissionNavigationService navigationService;
        private readonly BLSessionData sessionData;

        /// <summary>
        /// Set only in Init, and read by SetData, SetMissionDescription and the navigation
        /// commands, so Init must run before any of them or they hit a null bean.
        /// </summary>
        private MissionBasedContestBean bean;
        /// <summary>
        /// True only for Create or Clone operations; each row built in SetParameters gets this
        /// flag, and it decides whether Action removes that row or pauses it.
        /// </summary>
        private bool editable;
        
        public MissionBasedViewModel(AccessRuleSingleSelectionViewModel playersFilterViewModel,
            MissionNavigationService navigationService, IMessenger messenger, DialogService dialogService, BLSessionData sessionData)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.sessionData = sessionData;

            AccessRulesViewModel = playersFilterViewModel;
            
            missions = new ObservableCollection<MissionRowViewModel>();
            // The handler is attached to this first collection instance, so each Add or Remove on
            // it revalidates Missions.
            missions.CollectionChanged += OnMissionsCollectionChanged;
            
            OpenHideLeaderboardDocCommand = new DelegateCommand(OpenHideLeaderboardDoc);
            AddMissionCommand = new DelegateCommand(AddMission);
            EditMissionCommand = new DelegateCommand(EditMission);
            ActionCommand = new DelegateCommand(Action);
            
            // Links the row list to the mission editor: each saved mission comes back here through
            // OnMissionSaved.
            messenger.Register<MissionSavedMessage>(this, OnMissionSaved);
            
        }
        
        public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

        public ICommand OpenHideLeaderboardDocCommand { get; }
        public ICommand AddMissionCommand { get; }
        public ICommand EditMissionCommand { get; }
        public ICommand ActionCommand { get; }

        #region Model properties

        private bool hideLeaderboard;

        public bool HideLeaderboard
        {
            get => hideLeaderboard;
            set => SetPropertyValue(ref hideLeaderboard, value);
        }

        private ObservableCollection<MissionRowViewModel> missions;

        public ObservableCollection<MissionRowViewModel> Missions
        {
            get => missions;
            set => SetPropertyValue(ref missions, value);
        }
        
        private MissionRowViewModel selectedMission;

        public MissionRowViewModel SelectedMission
        {
            get => selectedMission;
            set => SetPropertyValue(ref selectedMission, value);
        }

        #endregion Model properties

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_MB_START;

        public override void Init(ContestSettingBean bean)
        {
            base.Init(bean);
            // For example, Create or Clone gives true, while View or any other operation type
            // gives false.
            this.editable = bean.OperationType == OperationType.Create ||
                            bean.OperationType == OperationType.Clone;
            this.bean = bean.MissionBasedContestBean;
        }

        public override void SetData(ContestEditorConfig contestEditorConfig)
        {
            // Supplies the game-type configuration to the bean before missions are edited.
            bean.Config = contestEditorConfig.SclGameTypeConfigs;

            // In read-only mode the currencies part of the bean is switched to View as well.
            if (IsReadOnly)
            {
                bean.CurrenciesBean.OperationType = OperationType.View;
            }
        }

        public override void SetParameters(ContestSettingParameters contestSettingParameters)
        {
            // The cast throws InvalidCastException if another parameters type is passed in.
            MissionBasedContestSettingParameters parameters = (MissionBasedContestSettingParameters)contestSettingParameters;
            
            HideLeaderboard = parameters.HideLeaderboard;

            // Add missions
			foreach (var mission in parameters.Missions)
			{
				// Rows are appended to any rows already present; the collection is not cleared
				// first.
				var viewModel = new MissionRowViewModel(mission, editable);
                SetMissionDescription(mission, viewModel);
				Missions.Add(viewModel);
			}
        }

        private void SetMissionDescription(Mission mission, MissionRowViewModel row)
        {
            row.Hidden = mission.Hidden;
            // Takes the name whose language code equals the default country id, for example the
            // "de" name when that id is "de". SingleOrDefault throws if more than one name
            // matches. When none match, First is used, and it throws if Names is empty.
            var missionName = mission.Names.SingleOrDefault(name => name.LanguageCode.Equals(sessionData.Options.DefaultCountryId)) ?? mission.Names.First();
            row.Description = missionName.Name;
            var bonusSettingsData = this.bean.InstantPrizeBonusSettingsBean.BonusSettingsData;
            // The instant-prize description is built from the bonus settings data of the bean
            // stored in Init.
            row.Init(mission.InstantPrize, bonusSettingsData);
        }

        private void OpenHideLeaderboardDoc()
        {
            WebDocPages.DOCS_URL_HOW_TO_CREATE_MB_CONTEST.Open(bean.WebDocPageUrl);
        }
        private void AddMission()
        {
            navigationService.Create(this.bean);
        }
        
        private void EditMission()
        {
            // In read-only mode the viewer opens whatever the row's own Editable flag is.
            if (IsReadOnly)
            {
                navigationService.View(SelectedMission.Mission, this.bean);
                return;
            }
            
            navigationService.Edit(SelectedMission.Mission, SelectedMission.Editable, this.bean);
        }

        private void OnMissionSaved(MissionSavedMessage message)
        {
            Mission mission = message.Mission;
            // A row counts as existing only if it holds the very same Mission instance; an equal
            // but distinct instance gets a new row.
            var existingMission = Missions.FirstOrDefault(viewModel => ReferenceEquals(viewModel.Mission, mission));
            if (existingMission == null)
            {
                // Rows added from the editor are always editable, so Action deletes them instead
                // of pausing them.
                existingMission = new MissionRowViewModel(mission, true);
                Missions.Add(existingMission);
            }

            // Runs for both new and existing rows, so name, hidden flag and instant prize reflect
            // the saved mission.
            SetMissionDescription(mission, existingMission);
        }

        private void Action()
        {
            // Editable rows are deleted after confirmation; rows that are not editable have their
            // paused state toggled.
            if (SelectedMission.Editable)
            {
                RemoveMission();
            }
            else
            {
                PauseMission();
            }
        }

        private void RemoveMission()
        {
            string msg = String.Format(Resources.Q_DELETE_MISSION, SelectedMission.Description);

            // If the user declines, nothing changes.
            if (!dialogService.ShowQuestionMessage(msg, Resources.DELETE_MISSION))
            {
                return;
            }

            // Removal raises CollectionChanged, which revalidates and flags an empty list.
            Missions.Remove(SelectedMission);
        }

        private void PauseMission()
        {
            SelectedMission.Pause();
        }
        
        public override ContestSettingParameters Save()
        {
            // Each row copies its points and paused state into its Mission here; Hidden was
            // already written when it changed.
            foreach (var missionViewModel in missions)
            {
                missionViewModel.Save();
            }
            // Returns the same Mission instances the rows hold, in row order, including missions
            // added through the editor.
            return new MissionBasedContestSettingParameters(HideLeaderboard, 
                missions.Select(row => row.Mission).ToList());

        }
        
        private void OnMissionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Validate(nameof(Missions));
        }
        
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Missions))
            {
                if (!Missions.Any())
                {
                    yield return new ValidationError("No missions specified. Click 'Add mission' above to add new one.", false);
                }
            }
        }

    } // MissionBasedViewModel
    
} // Games/Features/Reports/Reports/Contests/Settings/MissionBased/View/MissionBasedViewModel.cs
