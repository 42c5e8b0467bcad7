/*
 * Drives the filter panel for the report object being shown. It keeps one
 * FilterLayoutItemsViewModel per report id, selects one at a time, and exposes commands and
 * enabled flags for the Apply, apply-on-select, Save, Copy and Reset buttons. SetDisplayedObject
 * and Hide switch the selection, and before switching away they save or discard unsaved edits,
 * asking the user if the settings say so. Value changes from the selected view model update the
 * Save and Reset flags. Lock-state changes disable or restore all buttons and are broadcast to
 * other instances as EnabledMessage. The host learns of user actions through the FilterApplied,
 * FilterSaved, FilterCopied and FilterReset events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter
{
    /// <summary>
    /// Validate, from the base class, gates applying, saving and copying; a failed check makes
    /// those actions return without raising their events.
    /// </summary>
    public class FilterViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;
        private readonly ClientSettingsConfig clientSettingsConfig;
        private readonly LayoutItemValueViewModelFactory layoutItemValueViewModelFactory;

        /// <summary>
        /// Cache of per-report layout view models keyed by report id. Entries stay subscribed to
        /// ValuesChanged and LockedStateItemsChanged until Delete or ClearAll unsubscribes and
        /// disposes them.
        /// </summary>
        private readonly IDictionary<string, FilterLayoutItemsViewModel> layoutItemsViewModels;
        private FilterLayoutItemsViewModel selectedLayoutItemsViewModel;

        /// <summary>
        /// Indexes the five button flags for ChangeState, SetButtonState and GetButtonState; Query
        /// stands for the apply-on-select button.
        /// </summary>
        private enum ButtonState
        {
            Apply,
            Query,
            Save,
            Copy,
            Reset
        }

        /// <summary>
        /// Snapshot of the button flags taken when the controls are locked, so they can be restored
        /// on unlock; it is empty while unlocked.
        /// </summary>
        private readonly IDictionary<ButtonState, bool> buttonStates;

        public event Action FilterApplied;
        /// <summary>
        /// Receives the ApplyOnSelectFilter value at the time of saving.
        /// </summary>
        public event Action<bool> FilterSaved;
        public event Action FilterCopied;
        public event Action FilterReset;

        public FilterViewModel(ClientSettingsConfig clientSettingsConfig, LayoutItemValueViewModelFactory layoutItemValueViewModelFactory, IMessenger messenger)
        {
            this.clientSettingsConfig = clientSettingsConfig;
            this.layoutItemValueViewModelFactory = layoutItemValueViewModelFactory;
            this.messenger = messenger;

            // Instances share lock state through this message; OnLockedStateItemsChanged sends it
            // and OnEnabledMessage applies it.
            messenger.Register<EnabledMessage>(this, OnEnabledMessage);

            layoutItemsViewModels = new Dictionary<string, FilterLayoutItemsViewModel>();
            buttonStates = new Dictionary<ButtonState, bool>();

            ApplyFilterCommand = new DelegateCommand(ApplyFilter);
            ApplyOnSelectFilterCommand = new DelegateCommand(OnApplyOnSelectFilter);
            SaveFilterCommand = new DelegateCommand(SaveFilter);
            CopyFilterCommand = new DelegateCommand(CopyFilter);
            ResetFilterCommand = new DelegateCommand(ResetFilter);
        }

        #region Commands

        public System.Windows.Input.ICommand ApplyFilterCommand { get; }
        public System.Windows.Input.ICommand ApplyOnSelectFilterCommand { get; }
        public System.Windows.Input.ICommand SaveFilterCommand { get; }
        public System.Windows.Input.ICommand CopyFilterCommand { get; }
        public System.Windows.Input.ICommand ResetFilterCommand { get; }

        #endregion

        #region Buttons

        // переключатель доступности кнопки применения фильтра
        private bool applyEnabled;

        public bool ApplyEnabled
        {
            get { return applyEnabled; }
            private set { this.SetPropertyValue(ref applyEnabled, value, "ApplyEnabled"); }
        }

        // переключатель доступности кнопки применения фильтра при каждом изменении
        private bool applyOnSelectFilterEnabled;

        public bool ApplyOnSelectFilterEnabled
        {
            get { return applyOnSelectFilterEnabled; }
            private set { this.SetPropertyValue(ref applyOnSelectFilterEnabled, value, "ApplyOnSelectFilterEnabled"); }
        }

        // переключатель доступности кнопки сохранения фильтра
        private bool saveEnabled;

        public bool SaveEnabled
        {
            get { return saveEnabled; }
            private set { this.SetPropertyValue(ref saveEnabled, value, "SaveEnabled"); }
        }

        // переключатель доступности кнопки копирования результатов
        private bool copyEnabled;

        public bool CopyEnabled
        {
            get { return copyEnabled; }
            private set { this.SetPropertyValue(ref copyEnabled, value, "CopyEnabled"); }
        }

        // переключатель доступности кнопки сброса фильтра
        private bool resetEnabled;

        public bool ResetEnabled
        {
            get { return resetEnabled; }
            private set { this.SetPropertyValue(ref resetEnabled, value, "ResetEnabled"); }
        }

        // флаг отображения запроса на применения фильтра в каждом изменении
        private bool applyOnSelectFilter;
        /// <summary>
        /// Value last passed to SetApplyOnSelectFilter. IsApplyOnSelectChanged compares against it,
        /// so toggling the checkbox alone can enable Save.
        /// </summary>
        private bool initialApplyOnSelectFilter;

        public bool ApplyOnSelectFilter
        {
            get { return applyOnSelectFilter; }
            set { this.SetPropertyValue(ref applyOnSelectFilter, value, "ApplyOnSelectFilter"); }
        }

        /// <summary>
        /// Sets both the baseline and the current flag, so right after this call the toggle counts
        /// as unchanged.
        /// </summary>
        public void SetApplyOnSelectFilter(bool applyOnSelectFilter)
        {
            initialApplyOnSelectFilter = applyOnSelectFilter;
            ApplyOnSelectFilter = applyOnSelectFilter;
        }

        #endregion

        public FilterLayoutItemsViewModel SelectedLayoutItemsViewModel
        {
            get { return selectedLayoutItemsViewModel; }
            private set { this.SetPropertyValue(ref selectedLayoutItemsViewModel, value, "SelectedLayoutItemsViewModel"); }
        }

        /// <summary>
        /// True disables Reset and Copy; false enables both.
        /// </summary>
        public void SetNotSaved(bool notSaved)
        {
            ResetEnabled = !notSaved;
            CopyEnabled = !notSaved;
        }

        /// <summary>
        /// With nothing selected the event still fires. With a selection, a failed validation stops
        /// it, and Update runs before the host is told.
        /// </summary>
        public void ApplyFilter()
        {
            if (SelectedLayoutItemsViewModel != null)
            {
                if (!Validate())
                {
                    return;
                }

                SelectedLayoutItemsViewModel.Update();
            }

            FilterApplied?.Invoke();
        }

        /// <summary>
        /// Example: the baseline is false and the user ticks the box, so true differs from false
        /// and this returns true.
        /// </summary>
        private bool IsApplyOnSelectChanged
        {
            get { return !Equals(ApplyOnSelectFilter, initialApplyOnSelectFilter); }
        }

        /// <summary>
        /// Runs when the apply-on-select toggle is used. If the layout items have their own edits,
        /// the button states are left alone. Otherwise Save follows only whether the toggle differs
        /// from its baseline, and Reset is turned on.
        /// </summary>
        private void OnApplyOnSelectFilter()
        {
            if (SelectedLayoutItemsViewModel == null)
            {
                return;
            }

            if (SelectedLayoutItemsViewModel.IsChanged)
            {
                return;
            }

            OnValuesChanged(SelectedLayoutItemsViewModel, IsApplyOnSelectChanged);
        }

        /// <summary>
        /// Saves the selected layout and passes the apply-on-select flag to FilterSaved. It then
        /// disables Save and Reset, since there is nothing left to save or revert.
        /// </summary>
        public void SaveFilter()
        {
            if (!Validate())
            {
                return;
            }

            SelectedLayoutItemsViewModel.Save();

            RaiseFilterSavedEvent();

            SaveEnabled = false;
            ResetEnabled = false;
        }

        private void CopyFilter()
        {
            if (!Validate())
            {
                return;
            }

            FilterCopied?.Invoke();
        }

        private void ResetFilter()
        {
            FilterReset?.Invoke();
        }

        /// <summary>
        /// Defaults for a newly shown object: Apply, apply-on-select and Copy on, Save and Reset
        /// off, and the apply-on-select box unticked.
        /// </summary>
        private void InitButtonStates()
        {
            ApplyEnabled = true;
            ApplyOnSelectFilterEnabled = true;
            SaveEnabled = false;
            CopyEnabled = true;
            ResetEnabled = false;
            ApplyOnSelectFilter = false;
        }

        /// <summary>
        /// Turns all five flags off but leaves ApplyOnSelectFilter as it is.
        /// </summary>
        private void ResetButtonStates()
        {
            foreach (ButtonState buttonState in Enum.GetValues(typeof(ButtonState)))
            {
                SetButtonState(buttonState, false);
            }
        }

        private void RaiseFilterSavedEvent()
        {
            FilterSaved?.Invoke(ApplyOnSelectFilter);
        }

        /// <summary>
        /// Order matters: unsaved edits are resolved while the selection still exists, then the
        /// selection and any lock snapshot are dropped. InitButtonStates unticks the
        /// apply-on-select box, and ResetButtonStates then leaves every button disabled until an
        /// object is shown.
        /// </summary>
        public void Hide()
        {
            if (SelectedLayoutItemsViewModel != null)
            {
                RecoverData();
            }

            Clear();

            InitButtonStates();
            SetContext("(none)");
            ResetButtonStates();
        }

        /// <summary>
        /// Each reportId maps to one cached layout view model. A known id reuses it and pushes the
        /// new value into it. An unknown id gets a new view model that is subscribed, cached and
        /// selected, then loaded from the value.
        /// </summary>
        public void SetDisplayedObject(string reportId, object value)
        {
            Hide();

            if (reportId == null)
            {
                throw new ArgumentNullException("reportId");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            InitButtonStates();

            // The value's runtime type name is recorded as the filter context in the shared
            // UserGUIContext records.
            SetContext(value.GetType().ToString());

            FilterLayoutItemsViewModel filterLayoutItemsAbstractViewModel;
            if (layoutItemsViewModels.TryGetValue(reportId, out filterLayoutItemsAbstractViewModel))
            {
                SelectedLayoutItemsViewModel = filterLayoutItemsAbstractViewModel;

                UpdateDisplayedObject(value);

                return;
            }

            var filterLayoutItemsViewModel = new FilterLayoutItemsViewModel(layoutItemValueViewModelFactory);

            // объекты загруженные впервый раз
            filterLayoutItemsViewModel.ValuesChanged += OnValuesChanged;
            filterLayoutItemsViewModel.LockedStateItemsChanged += OnLockedStateItemsChanged;

            layoutItemsViewModels.Add(reportId, filterLayoutItemsViewModel);
            SelectedLayoutItemsViewModel = filterLayoutItemsViewModel;

            var objectLayoutEditorsModel = new ObjectLayoutEditorsModel(value);

            filterLayoutItemsViewModel.LoadObject(objectLayoutEditorsModel);
        }

        /// <summary>
        /// Acts only when the selection has edits. Valid edits are saved if the user agrees (when
        /// the question setting is on) or if auto-save is on. Declined or invalid edits are reset
        /// and reloaded, so the cached view model is back in its saved state the next time it is
        /// selected.
        /// </summary>
        private void RecoverData()
        {
            if (!SelectedLayoutItemsViewModel.IsChanged)
            {
                return;
            }

            if (Validate())
            {
                bool save;

                if (clientSettingsConfig.IsQuestionSaveFilterPreset)
                {
                    save = MessageHelper.ShowQuestionMessage(string.Format(Resources.Q_FILTER_SAVE, SelectedLayoutItemsViewModel.ViewedObject)) ==
                            DialogResult.Yes;
                }
                else
                {
                    save = clientSettingsConfig.IsAutoSaveFilterPreset;
                }

                if (save)
                {
                    SelectedLayoutItemsViewModel.Save();

                    RaiseFilterSavedEvent();
                }
                else
                {
                    ResetData();
                    Reload();
                }
            }
            else
            {
                ResetData();
                Reload();
            }
        }

        private void Reload()
        {
            SelectedLayoutItemsViewModel.Reload();
        }

        /// <summary>
        /// Also discards any lock snapshot, so a later unlock has nothing to restore.
        /// </summary>
        private void Clear()
        {
            SelectedLayoutItemsViewModel = null;

            buttonStates.Clear();
        }

        /// <summary>
        /// Disabling records each flag only the first time, so a second disable while still locked
        /// keeps the original states rather than the already-false ones. Enabling restores the
        /// snapshot and empties it; with no snapshot it changes nothing.
        /// </summary>
        private void ChangeState(bool enable)
        {
            if (enable)
            {
                // восстанавливаем кнопки
                foreach (var keyValue in buttonStates)
                {
                    SetButtonState(keyValue.Key, keyValue.Value);
                }

                buttonStates.Clear();
            }
            else
            {
                // сохраняем состояние кнопок и выключаем их
                foreach (ButtonState buttonState in Enum.GetValues(typeof(ButtonState)))
                {
                    if (!buttonStates.ContainsKey(buttonState))
                    {
                        buttonStates.Add(buttonState, GetButtonState(buttonState));
                    }

                    SetButtonState(buttonState, false);
                }
            }
        }

        private void SetButtonState(ButtonState buttonState, bool state)
        {
            switch (buttonState)
            {
                case ButtonState.Apply:
                    ApplyEnabled = state;
                    break;
                case ButtonState.Query:
                    ApplyOnSelectFilterEnabled = state;
                    break;
                case ButtonState.Save:
                    SaveEnabled = state;
                    break;
                case ButtonState.Copy:
                    CopyEnabled = state;
                    break;
                case ButtonState.Reset:
                    ResetEnabled = state;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("buttonState");
            }
        }

        private bool GetButtonState(ButtonState buttonState)
        {
            switch (buttonState)
            {
                case ButtonState.Apply:
                    return ApplyEnabled;
                case ButtonState.Query:
                    return ApplyOnSelectFilterEnabled;
                case ButtonState.Save:
                    return SaveEnabled;
                case ButtonState.Copy:
                    return CopyEnabled;
                case ButtonState.Reset:
                    return ResetEnabled;
                default:
                    throw new ArgumentOutOfRangeException("buttonState");
            }
        }

        public object GetDisplayedObject()
        {
            return SelectedLayoutItemsViewModel?.ViewedObject;
        }

        /// <summary>
        /// Removes the selected view model from the cache, unsubscribes and disposes it, then
        /// clears the selection. The removal must come first because it finds the entry through the
        /// current selection.
        /// </summary>
        public void Delete()
        {
            RemoveSelectedLayoutItemsViewModel();

            ClearFilterLayoutItemsViewModel(SelectedLayoutItemsViewModel);

            Clear();
        }

        private void ClearFilterLayoutItemsViewModel(FilterLayoutItemsViewModel viewModel)
        {
            viewModel.ValuesChanged -= OnValuesChanged;
            viewModel.LockedStateItemsChanged -= OnLockedStateItemsChanged;

            viewModel.Dispose();
        }

        private void RemoveSelectedLayoutItemsViewModel()
        {
            // Looks the entry up by value, since the selection is stored without its report id.
            var pair = layoutItemsViewModels.SingleOrDefault(p => p.Value == SelectedLayoutItemsViewModel);
            if (!layoutItemsViewModels.ContainsKey(pair.Key))
            {
                throw new TorsatraException("Cant find obj for selected control");
            }
            layoutItemsViewModels.Remove(pair.Key);
        }

        /// <summary>
        /// Reloads the selected view model from the given value and returns the buttons to their
        /// defaults; a selection must exist.
        /// </summary>
        public void Reset(object value)
        {
            SelectedLayoutItemsViewModel.Reload(value);
            InitButtonStates();
        }

        /// <summary>
        /// Drops the selection without the save-or-discard step that Hide performs, then
        /// unsubscribes and disposes every cached view model.
        /// </summary>
        public void ClearAll()
        {
            Clear();

            foreach (FilterLayoutItemsViewModel filterLayoutItemsViewModel in layoutItemsViewModels.Values)
            {
                ClearFilterLayoutItemsViewModel(filterLayoutItemsViewModel);
            }

            layoutItemsViewModels.Clear();
        }

        public void UpdateDisplayedObject(object value)
        {
            SelectedLayoutItemsViewModel.Update(value);
        }

        /// <summary>
        /// Events from cached but unselected view models are ignored. Save is enabled when the
        /// items changed or the apply-on-select toggle differs from its baseline, and Reset is
        /// enabled on any change.
        /// </summary>
        private void OnValuesChanged(LayoutItemsViewModel layoutItemsViewModel, bool changed)
        {
            if (SelectedLayoutItemsViewModel != layoutItemsViewModel)
            {
                return;
            }

            SaveEnabled = changed || IsApplyOnSelectChanged;
            ResetEnabled = true;
        }

        /// <summary>
        /// Applies the lock here and then broadcasts it. If this instance also receives its own
        /// message, the repeated ChangeState call has no further effect because of the snapshot
        /// rules in ChangeState.
        /// </summary>
        private void OnLockedStateItemsChanged(LayoutItemsViewModel layoutItemsViewModel, bool enabled)
        {
            if (SelectedLayoutItemsViewModel != layoutItemsViewModel)
            {
                return;
            }

            ChangeState(enabled);
            messenger.Send(new EnabledMessage(enabled));
        }

        /// <summary>
        /// Applies lock changes sent through the messenger, including those from other instances.
        /// </summary>
        private void OnEnabledMessage(EnabledMessage obj)
        {
            ChangeState(obj.Enabled);
        }

        /// <summary>
        /// Writes to the shared UserGUIContext record rather than to instance state, which is why
        /// it can be static.
        /// </summary>
        private static void SetContext(string context)
        {
            UserGUIContext.Records[UserGUIContext.FILTER] = context;
        }

        public void LoadData()
        {
            SelectedLayoutItemsViewModel?.LoadData();
        }

        public void ResetData()
        {
            SelectedLayoutItemsViewModel?.ResetData();
        }
    }
}
