/*
 * Turns the browsable properties of an object supplied through a BaseLayoutEditorsModel into group
 * and item view models in Items, keeping one value view model per property descriptor. LoadObject
 * tears down the previous tree and builds a new one. Update(object) and Reload push values from an
 * object into the value view models, while Update() and Save write them back into the model. Value
 * and lock notifications from the value view models are tracked and re-raised as ValuesChanged and
 * LockedStateItemsChanged. Singleton subscriptions made in the constructor are released only by
 * Dispose.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Items;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Time;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems
{
    public abstract class LayoutItemsViewModel : BaseValidateViewModel, IDisposable
    {
        public event Action<LayoutItemsViewModel, bool> ValuesChanged;
        public event Action<LayoutItemsViewModel, bool> LockedStateItemsChanged;

        /// <summary>
        /// Property name left out of the generated layout even when it is browsable and displayed.
        /// </summary>
        private const string PROPERTY_SELECTION = "Selection";

        private readonly LayoutItemValueViewModelFactory layoutItemValueViewModelFactory;

        private BaseLayoutEditorsModel model;

        /// <summary>
        /// Maps each displayed property descriptor to its value view model; Update, Reload,
        /// RefreshDateTimeRanges, LoadData, ResetData and ClearItems all iterate over it.
        /// </summary>
        private readonly IDictionary<DescWrapper, ILayoutItemValueViewModel> layoutItemViewModelsDictionary;
        /// <summary>
        /// Value view models currently reporting a change, kept without duplicates; IsChanged is
        /// true while it is non-empty.
        /// </summary>
        private readonly List<ILayoutItemValueViewModel> changedLayoutItemValueViewModels;
        /// <summary>
        /// Value view models whose Locked flags are coordinated with each other by
        /// OnLockedStateChanged.
        /// </summary>
        private readonly List<ILockedStateLayoutItemValueViewModel> lockedStateLayoutItemValueViewModels;

        public ObservableCollection<BaseLayoutItemViewModel> Items { get; }

        protected LayoutItemsViewModel(LayoutItemValueViewModelFactory layoutItemValueViewModelFactory)
        {
            this.layoutItemValueViewModelFactory = layoutItemValueViewModelFactory;

            layoutItemViewModelsDictionary = new Dictionary<DescWrapper, ILayoutItemValueViewModel>();

            changedLayoutItemValueViewModels = new List<ILayoutItemValueViewModel>();

            lockedStateLayoutItemValueViewModels = new List<ILockedStateLayoutItemValueViewModel>();

            Items = new ObservableCollection<BaseLayoutItemViewModel>();

            // These static singletons hold the handlers, so the instance stays reachable from them
            // until Dispose unsubscribes.
            TimeZoneManager.Instance.OnTimeOffsetChanged += OnTimeOffsetChanged;

            SystemClock.Instance.DayChanged += OnTimeChanged;
        }

        /// <summary>
        /// Valid only after LoadObject has set a model; before that, access throws
        /// NullReferenceException.
        /// </summary>
        private IServer Server => model.Server;

        public bool IsChanged => changedLayoutItemValueViewModels.Any();

        public object ViewedObject => model?.OriginalObject;

        public void LoadObject(BaseLayoutEditorsModel obj)
        {
            // The previous value view models are unhooked and disposed before the model is
            // replaced; if the new object is null, the view stays empty.
            ClearItems();

            model = obj;

            if (ViewedObject == null)
            {
                return;
            }

            AddItems();
        }

        /// <summary>
        /// OrderBy is stable and GroupBy keeps keys in order of first appearance, so groups follow
        /// the lowest CategoryOrder among their properties. Properties also keep that order inside
        /// a group. Example: (B, 1), (A, 2), (B, 3) yields group B with two items, then group A.
        /// </summary>
        private void AddItems()
        {
            // Item contains categorized properties + ordered.
            var orderedGroupSource = model.GetPropertyWrappers()
                                        .Where(propDesc => propDesc.IsBrowsable && propDesc.IsDisplayed)
                                        .Where(propDesc => propDesc.Name != PROPERTY_SELECTION)
                                        .OrderBy(propDesc => propDesc.CategoryOrder)
                                        .GroupBy(propDesc => propDesc.CategoryName);


            // Get web doc page of properties container (class) and build web doc url to use in each layout item view model from this layout view model.
            // Only take web doc page of first(0) iteration, means first property of wrapped object.
            var iteration = 0;
            foreach (var group in orderedGroupSource)
            {
                string categoryKey = group.Key;

                // Properties with a null or empty category are added as top-level items without a
                // group and do not advance iteration, so they never take the web doc page.
                if (string.IsNullOrEmpty(categoryKey))
                {
                    foreach (DescWrapper propDesc in group)
                    {
                        Items.Add(CreateLayoutItemViewModel(propDesc));
                    }

                    continue;
                }

                // Only the first categorized group receives the page; later groups get null,
                // though every group still gets a url built from the server url.
                WebDocPage webDocPage = null;
                if (iteration == 0)
                {
                    webDocPage = GetWebDocPage();
                }

                var groupViewModel = new GroupLayoutItemViewModel(categoryKey, webDocPage, new WebDocPageUrl(Server.Url));
                foreach (var propDesc in group)
                {
                    groupViewModel.Items.Add(CreateLayoutItemViewModel(propDesc));
                }

                Items.Add(groupViewModel);

                iteration++;
            }
        }

        private void RaiseValuesChanged(bool changed)
        {
            ValuesChanged?.Invoke(this, changed);
        }

        private void ClearChangedLayoutItemValueViewModels()
        {
            changedLayoutItemValueViewModels.Clear();

            RaiseValuesChanged(false);
        }

        private void ClearItems()
        {
            ClearChangedLayoutItemValueViewModels();

            lockedStateLayoutItemValueViewModels.Clear();

            foreach (var layoutItemViewModel in layoutItemViewModelsDictionary.Values)
            {
                layoutItemViewModel.ValueChanged -= OnValueChanged;

                if (layoutItemViewModel is ILockedStateLayoutItemValueViewModel lockedStateLayoutItemValueViewModel)
                {
                    lockedStateLayoutItemValueViewModel.LockedStateChanged -= OnLockedStateChanged;
                }

                if (layoutItemViewModel is IDisposable disposable)
                {
                    disposable.Dispose();
                }
            }

            Items.Clear();
            layoutItemViewModelsDictionary.Clear();
        }

        private LayoutItemViewModel CreateLayoutItemViewModel(DescWrapper propDesc)
        {
            var value = model.GetValue(propDesc);
            var validityData = model.GetValidityData(propDesc);
            // The value goes to the factory and is then set explicitly; ValueChanged is subscribed
            // only after that SetValue, so the initial assignment never reaches OnValueChanged.
            var itemValueViewModel = layoutItemValueViewModelFactory.Create(propDesc, value, Server, validityData);
            itemValueViewModel.SetValue(value);
            itemValueViewModel.ValueChanged += OnValueChanged;

            if (itemValueViewModel is ILockedStateLayoutItemValueViewModel lockedStateLayoutItemValueViewModel)
            {
                lockedStateLayoutItemValueViewModel.LockedStateChanged += OnLockedStateChanged;
                lockedStateLayoutItemValueViewModels.Add(lockedStateLayoutItemValueViewModel);
            }

            // Dictionary.Add throws if the same descriptor is added twice.
            layoutItemViewModelsDictionary.Add(propDesc, itemValueViewModel);

            return new LayoutItemViewModel(propDesc, itemValueViewModel);
        }

        private WebDocPage GetWebDocPage()
        {
            if (ViewedObject is not IContextHelp contextHelpView)
            {
                return null;
            }

            return contextHelpView.WebDocPage;
        }

        public void Update(object obj)
        {
            // Requires a loaded model; the type check runs before any value is read, and read-only
            // properties are skipped.
            model.CheckSameObjectType(obj);

            foreach (var kvp in layoutItemViewModelsDictionary)
            {
                var propDesc = kvp.Key;

                if (model.IsReadOnlyProperty(propDesc))
                {
                    continue;
                }

                var layoutItemValueViewModel = kvp.Value;
                var value = propDesc.GetValue(obj);
                layoutItemValueViewModel.SetValue(value);
            }
        }

        /// <summary>
        /// Opposite direction to Update(object): each editable value is read from its view model,
        /// converted with TypeHelper.ChangeType to the property type and written into the model.
        /// </summary>
        public void Update()
        {
            foreach (var kvp in layoutItemViewModelsDictionary)
            {
                var propDesc = kvp.Key;

                if (model.IsReadOnlyProperty(propDesc))
                {
                    continue;
                }

                var layoutItemValueViewModel = kvp.Value;
                var value = layoutItemValueViewModel.GetValue();
                value = TypeHelper.ChangeType(value, propDesc.PropertyType);
                model.SetValue(propDesc, value);
            }
        }

        public void Save()
        {
            // Writing first and clearing after means ValuesChanged(false) is raised once the model
            // already holds the edited values.
            Update();

            ClearChangedLayoutItemValueViewModels();
        }

        public void Reload(object obj)
        {
            model.CheckSameObjectType(obj);
            // The new object replaces the model's original object, so ViewedObject and later
            // reloads use it.
            model.OriginalObject = obj;

            Reload();
        }

        public void Reload()
        {
            object viewedObject = ViewedObject;

            if (viewedObject != null)
            {
                Update(viewedObject);
            }

            // Clearing after values are pushed drops any change notifications raised while they
            // were set, leaving IsChanged false.
            ClearChangedLayoutItemValueViewModels();
        }

        private static bool IsDateTimeRange(Type type)
        {
            return typeof(BLDateTimeRange).IsAssignableFrom(type);
        }

        protected void RefreshDateTimeRanges()
        {
            foreach (var kvp in layoutItemViewModelsDictionary)
            {
                var propDesc = kvp.Key;
                var layoutItemValueViewModel = kvp.Value;
                // The type returned by GetInnerProperty is tested; BLDateTimeRange or a derived
                // type matches, and RefreshValue re-applies the current value.
                if (IsDateTimeRange(propDesc.GetInnerProperty()))
                {
                    layoutItemValueViewModel.RefreshValue();
                }
            }
        }

        private void OnValueChanged(ILayoutItemValueViewModel layoutItemValueViewModel, bool changed)
        {
            if (changed)
            {
                if (!changedLayoutItemValueViewModels.Contains(layoutItemValueViewModel))
                {
                    changedLayoutItemValueViewModels.Add(layoutItemValueViewModel);
                }
            }
            else
            {
                // An unchanged report with nothing tracked raises no event. Example: A changes
                // (list [A], raises true), A reverts (empty, raises false), then B reports
                // unchanged and nothing is raised.
                if (!changedLayoutItemValueViewModels.Any())
                {
                    return;
                }

                if (changedLayoutItemValueViewModels.Contains(layoutItemValueViewModel))
                {
                    changedLayoutItemValueViewModels.Remove(layoutItemValueViewModel);
                }
            }

            RaiseValuesChanged(IsChanged);
        }

        private void OnLockedStateChanged(ILayoutItemValueViewModel item, bool enabled)
        {
            // Counted over all participants, the sender included, before any are modified.
            // Example, sender X with enabled true: if only X is locked, each other item gets true
            // && false and stays unlocked; with zero or several locked, each other item is set to
            // true. With enabled false, every other item ends unlocked.
            bool isSingleLockedState = lockedStateLayoutItemValueViewModels.Count(messageSender => messageSender.Locked) == 1;

            foreach (var viewModel in lockedStateLayoutItemValueViewModels)
            {
                if (viewModel != item)
                {
                    viewModel.Locked = isSingleLockedState ? enabled && viewModel.Locked : enabled;
                }
            }

            LockedStateItemsChanged?.Invoke(this, enabled);
        }


        /// <summary>
        /// Adapts the EventArgs handler signature to the abstract OnTimeChanged, which also serves
        /// the day-change event.
        /// </summary>
        private void OnTimeOffsetChanged(object sender, EventArgs e)
        {
            OnTimeChanged();
        }

        protected abstract void OnTimeChanged();

        public void Dispose()
        {
            // Unsubscribing from both singletons lets the instance be collected; ClearItems then
            // unhooks each value view model and disposes those implementing IDisposable.
            TimeZoneManager.Instance.OnTimeOffsetChanged -= OnTimeOffsetChanged;
            SystemClock.Instance.DayChanged -= OnTimeChanged;

            ClearItems();
        }

        /// <summary>
        /// Only value view models implementing ILoadDataGuiConverter are asked to load; ResetData
        /// below follows the same pattern for IResetDataGuiConverter.
        /// </summary>
        public void LoadData()
        {
            foreach (var valueViewModel in layoutItemViewModelsDictionary.Values)
            {
                if (valueViewModel is ILoadDataGuiConverter loadData)
                {
                    loadData.LoadData();
                }
            }
        }

        public void ResetData()
        {
            foreach (var valueViewModel in layoutItemViewModelsDictionary.Values)
            {
                if (valueViewModel is IResetDataGuiConverter resetData)
                {
                    resetData.ResetData();
                }
            }
        }
    }
}
