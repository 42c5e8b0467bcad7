/*
 * Edits one mission of a mission-based contest in create, edit or read-only view mode. Create,
 * Edit and View set the editable flag and operation type, then Init stores the contest bean and
 * fills the grouped mission-type selector from server dictionaries. Type selection changes swap in
 * a details view model for that type, which is created once and then reused. Edit and View then
 * copy the mission into the properties through SetData. Save builds or updates the mission from
 * the properties and child view models, then announces it through the messenger.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using DevExpress.Mvvm;
using JetBrains.Annotations;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    internal class MissionViewModel : AsyncValidateSaveViewModel
    {
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;
        /// <summary>
        /// Holds one details view model per mission type, so switching back to a type reuses its
        /// view model and its entered values. Each one is initialised with the bean only when it is
        /// first created.
        /// </summary>
        private readonly IDictionary<MissionType, IMissionDetailsViewModel> missionViewModels;
        private readonly IMessenger messenger;
        private readonly MissionDetailsViewModelsFactory factory;

        /// <summary>
        /// Null until SetData runs or Save creates one in create mode.
        /// </summary>
        private Mission mission;
        private MissionBasedContestBean bean;

        private bool maxHitsEnabled;
        private int maxHits;
        private bool hidden;
        private OperationType operationType;
        private IMissionDetailsViewModel missionDetailsViewModel;

        private bool instantPrizeEnabled;

        /// <summary>
        /// Set by Create, Edit and View before Init, so details view models picked during Init get
        /// the right value.
        /// </summary>
        private bool editable;
        
        public MissionViewModel(InstantPrizeViewModel instantPrizeViewModel, MissionDetailsViewModelsFactory factory, IMessenger messenger,
            BLSessionData sessionData, ServerDictionaries serverDictionaries)
        {
            this.factory = factory;
            this.messenger = messenger;
            this.sessionData = sessionData;
            this.serverDictionaries = serverDictionaries;
            missionViewModels = new Dictionary<MissionType, IMissionDetailsViewModel>();
            MissionTypeViewModel = new GroupedSingleSelectViewModel<MissionType>();
            MissionTypeViewModel.SelectedItemChanged += OnSelectedMissionType;
            MissionNameContentViewModel = new MissionNameContentViewModel(sessionData);
            InstantPrizeViewModel = instantPrizeViewModel;
            OpenMissionDocCommand = new DelegateCommand(OpenMissionDoc);
        }

        public MissionNameContentViewModel MissionNameContentViewModel { get; }
        public GroupedSingleSelectViewModel<MissionType> MissionTypeViewModel { get; }
        public InstantPrizeViewModel InstantPrizeViewModel { get; }
        public ICommand OpenMissionDocCommand { get; }

        public IMissionDetailsViewModel MissionDetailsViewModel
        {
            get => missionDetailsViewModel;
            private set => SetPropertyValue(ref missionDetailsViewModel, value);
        }

        public OperationType OperationType
        {
            get => operationType;
            private set => SetPropertyValue(ref operationType, value);
        }

        public bool MaxHitsEnabled
        {
            get => maxHitsEnabled;
            set => SetPropertyValue(ref maxHitsEnabled, value);
        }

        public int MaxHits
        {
            get => maxHits;
            set => SetPropertyValue(ref maxHits, value);
        }

        public bool InstantPrizeEnabled
        {
            get => instantPrizeEnabled;
            set => SetPropertyValue(ref instantPrizeEnabled, value);
        }

        public bool Hidden
        {
            get => hidden;
            set => SetPropertyValue(ref hidden, value);
        }

        /// <summary>
        /// Reuses the cached details view model for the type, or creates, caches and initialises a
        /// new one.
        /// </summary>
        private void OnSelectedMissionType(MissionType missionType)
        {
            if (missionViewModels.ContainsKey(missionType))
            {
                MissionDetailsViewModel = missionViewModels[missionType];
            }
            else
            {
                MissionDetailsViewModel = factory.CreateMissionDetailsViewModel(missionType);
                missionViewModels.Add(missionType, MissionDetailsViewModel);
                // Relies on Init having already stored bean before the type list is built.
                MissionDetailsViewModel.Init(bean);
            }

            // Reapplied on every selection because a cached view model may have been created under
            // another mode.
            MissionDetailsViewModel.IsMissionEditable = editable;
        }

        /// <summary>
        /// Only View calls this, after SetData, so the details view model made read-only is the one
        /// for the mission's type.
        /// </summary>
        private void SetReadOnly([NotNull] bool isReadonly)
        {
            IsReadOnly = isReadonly;
            MissionNameContentViewModel.SetReadonly(isReadonly);
            MissionDetailsViewModel.SetReadOnly(isReadonly);
            InstantPrizeViewModel.IsReadOnly = isReadonly;
        }

        private void OpenMissionDoc()
        {
            // The link comes from the contest bean and is opened through the current details view
            // model's page.
            MissionDetailsViewModel.WebDocPage.Open(bean.WebDocPageUrl);
        }

        public void Create([NotNull] MissionBasedContestBean bean)
        {
            editable = true;
            OperationType = OperationType.Create;
            Init(bean);
        }

        /// <summary>
        /// In edit mode the passed mission is updated in place by Save rather than replaced.
        /// </summary>
        public void Edit([NotNull] Mission mission, bool editable, [NotNull] MissionBasedContestBean bean)
        {
            this.editable = editable;
            OperationType = OperationType.Edit;
            Init(bean);

            SetData(mission);
        }

        public void View([NotNull] Mission mission, [NotNull] MissionBasedContestBean bean)
        {
            editable = false;
            OperationType = OperationType.Edit;
            Init(bean);

            SetData(mission);
            SetReadOnly(true);
        }

        private void Init([NotNull] MissionBasedContestBean bean)
        {
            // The bean is stored first because the type selection below can create details view
            // models that read it.
            this.bean = bean;
            InitMissionTypes(bean.MissionGroups);
            MissionNameContentViewModel.Init();
            InstantPrizeViewModel.Init(bean.InstantPrizeBonusSettingsBean);
        }
        private void InitMissionTypes(IReadOnlyList<MissionTypeGroup> missionGroups)
        {
            // Both dictionaries map ids to display names; types are grouped by the group's display
            // name.
            var missionTypes = serverDictionaries.GetDictionary("DYID_MISSION_TYPE");
            var missionGroupsDictionary = serverDictionaries.GetDictionary("DYID_MISSION_TYPE_GROUP");

            var missionTypesByGroupName = new Dictionary<string, Dictionary<BLBaseGUID, string>>();

            // An entry whose type id or group id is missing from the server dictionaries is
            // skipped, so that type is not offered.
            foreach (var missionGroup in missionGroups)
            {
                var missionTypeId = missionGroup.Id;
                var missionGroupId = missionGroup.GroupId;

                if (!missionTypes.ContainsKey(missionTypeId) || !missionGroupsDictionary.ContainsKey(missionGroupId))
                {
                    continue;
                }

                var missionGroupName = missionGroupsDictionary[missionGroupId];

                Dictionary<BLBaseGUID, string> missionTypesDictionary;
                if (missionTypesByGroupName.ContainsKey(missionGroupName))
                {
                    missionTypesDictionary = missionTypesByGroupName[missionGroupName];
                }
                else
                {
                    missionTypesDictionary = new Dictionary<BLBaseGUID, string>();
                    missionTypesByGroupName.Add(missionGroupName, missionTypesDictionary);
                }

                // Dictionary.Add throws if the same type id appears twice under one group name.
                missionTypesDictionary.Add(missionTypeId, missionTypes[missionTypeId]);
            }

            var missionTypesEnumConverter = new MissionTypesEnumConverter(sessionData.Constants.MissionTypes);
            // Turns each group's id-keyed names into MissionType-keyed names for the selector.
            var missionTypesByGroup = missionTypesByGroupName.ToDictionary(pair => pair.Key, pair => missionTypesEnumConverter.ConvertDictionary(pair.Value));

            MissionTypeViewModel.Init(missionTypesByGroup);

            MissionTypeViewModel.SelectFirst();
        }

        private void SetData([NotNull] Mission mission)
        {
            this.mission = mission;
            // The type is set before SetMission, so the mission goes to the details view model
            // that the current selection holds.
            MissionTypeViewModel.SelectedKey = mission.MissionType;
            MissionNameContentViewModel.SetMissionNames(mission.Names);

            MissionDetailsViewModel.SetMission(mission);

            // A stored limit of 0 means no limit. For example, 5 gives enabled with MaxHits 5, and
            // 0 gives disabled with MaxHits 0.
            MaxHitsEnabled = mission.MaxHitsPerParticipant > 0;
            MaxHits = mission.MaxHitsPerParticipant;
            Hidden = mission.Hidden;
            if (mission.InstantPrize != null)
            {
                InstantPrizeEnabled = true;
                InstantPrizeViewModel.SetBonusSetting(mission.InstantPrize);
            }
            else
            {
                InstantPrizeEnabled = false;
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task.
        /// </summary>
        protected override Task Save()
        {
            var names = MissionNameContentViewModel.GetMissionNames();

            // In create mode the details view model builds a new mission. In edit mode the mission
            // from SetData is reused.
            if (OperationType == OperationType.Create)
            {
                mission = MissionDetailsViewModel.CreateMission(names);
            }
            mission.SetNames(names);
            MissionDetailsViewModel.SaveMission(mission);

            // The value is written back as 0 when the limit is switched off, matching how SetData
            // reads it.
            mission.MaxHitsPerParticipant = MaxHitsEnabled ? MaxHits : 0;
            mission.Hidden = Hidden;
            // A disabled instant prize is stored as null, which SetData treats as off.
            mission.InstantPrize = InstantPrizeEnabled ? InstantPrizeViewModel.BonusSetting : null;

            // Listeners receive the finished mission before OnSave reports success.
            messenger.Send(new MissionSavedMessage(mission));
            OnSave(true);
            return Task.CompletedTask;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // An enabled limit of 0 would be saved as the same value as no limit, so it is
            // rejected.
            if (propertyName == nameof(MaxHits) && MaxHitsEnabled && MaxHits == 0)
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY, false);
            }
        }
    }
}
