/*
 * Builds and maintains the toolbar and context-menu tool items for a grid navigator. The
 * constructor creates the fixed items: the Actions popup, requery, ignore-context, help, export
 * and print. Callers then supply common items through SetToolItems, action items through
 * SetActionToolItems and per-view option items through SetBarToolItems, which lay out BarToolItems
 * and PopupMenuToolItems in a fixed order. Refresh, ignore-context and help clicks are raised as
 * events. Export and print call the GridNavigatorView, which must first be supplied through
 * SetGridNavigator. Enabled state also travels over the messenger: EnableToolItems broadcasts an
 * EnabledMessage, and this instance listens for that message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region GridNavigatorViewModel

    public class GridNavigatorViewModel : BaseViewModel
    {
        #region Public Events

        public event Action OnRefresh;

        public event Action<bool> OnIgnoreContext;

        public event Action OnViewHelp;

        #endregion

        private readonly IMessenger messenger;

        #region Constructors and Destructors

        public GridNavigatorViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
            // Registration is keyed on this instance. Any EnabledMessage received sets
            // RefreshToolItem.Enabled, including the ones this view model sends itself from
            // EnableToolItems.
            messenger.Register<EnabledMessage>(this, OnEnabledMessage);


            // Collections are created before the first layout call, because SetBarToolItems and
            // the popup builders use them.
            viewBarToolItems = new List<OptionCheckToolItemViewModel>();
            ActionsBarToolItem = new PopUpToolItemViewModel("Actions")
            {
                IconType = ReportIcon.Actions
            };

            RefreshToolItem = new ActionToolItemViewModel("Requery", OnRefreshClick)
            {
                IconType = ReportIcon.Refresh,
                Tooltip = Resources.REQUERY_BUTTON_TOOLTIP
            };
            ignoreContextToolItem = new CheckToolItemViewModel("_Ignore context", OnToolIgnoreContext)
            {
                IconType = ReportIcon.IgnoreContext
            };
            helpToolItem = new ActionToolItemViewModel("Help", OnHelpClick)
            {
                IconType = ReportIcon.KnowledgeBaseArticle,
                Tooltip = Resources.HELP_BUTTON_TOOLTIP,
                IsRightAlignment = true
            };
            exportToolItem = new ActionToolItemViewModel(OnExportClick)
            {
                IconType = ReportIcon.ExportToXls,
                Tooltip = "Export to XLS"
            };
            printToolItem = new ActionToolItemViewModel(OnPrintClick)
            {
                IconType = ReportIcon.Print,
                Tooltip = "Print report"
            };
            commonToolItems = new List<BaseToolItemViewModel>();

           
            BarToolItems = new ObservableCollection<BaseToolItemViewModel>();
            PopupMenuToolItems = new ObservableCollection<BaseToolItemViewModel>();
        }

#endregion

        /// <summary>
        /// AsReadOnly wraps the live list, so readers see later additions and the effect of Clear.
        /// </summary>
        public IReadOnlyList<BaseToolItemViewModel> CommonToolItems => commonToolItems.AsReadOnly();

        public ObservableCollection<BaseToolItemViewModel> BarToolItems { get; }

        public ObservableCollection<BaseToolItemViewModel> PopupMenuToolItems { get; }

        public PopUpToolItemViewModel ActionsBarToolItem { get; }
        public ActionToolItemViewModel RefreshToolItem { get; }

        /// <summary>
        /// Backed by the Actions popup's own collection, so filling or clearing it changes what
        /// that popup shows.
        /// </summary>
        private ObservableCollection<BaseToolItemViewModel> ActionToolItems => ActionsBarToolItem.ToolItems;


        #region Methods

        /// <summary>
        /// Appends the common items after whatever is already in the popup menu; it does not clear
        /// first, so each caller sets up what comes before them.
        /// </summary>
        private void SetPopupMenuToolItems()
        {
            foreach (BaseToolItemViewModel toolItemViewModel in commonToolItems)
            {
                PopupMenuToolItems.Add(toolItemViewModel);
            }
        }

        #region Public Methods and Operators

        /// <summary>
        /// Items accumulate across calls, since neither commonToolItems nor PopupMenuToolItems is
        /// cleared here. Passing null to SetBarToolItems lays out the bar with no view option
        /// items.
        /// </summary>
        public void SetToolItems(IReadOnlyList<BaseToolItemViewModel> commonToolItems)
        {
            foreach (BaseToolItemViewModel toolItem in commonToolItems)
            {
                this.commonToolItems.Add(toolItem);
            }
            SetBarToolItems(null);
            SetPopupMenuToolItems();
        }


        public void EnableIgnoreContext(bool enable)
        {
            ignoreContextToolItem.Enabled = enable;
        }

        /// <summary>
        /// Rebuilds the popup menu as action items, a separator, then the common items. For
        /// example, actions [A, B] with common [C] give A, B, separator, C. The Actions bar popup
        /// gets the same action items.
        /// </summary>
        public void SetActionToolItems(IReadOnlyList<BaseToolItemViewModel> actionToolItems)
        {
            ActionToolItems.Clear();
            PopupMenuToolItems.Clear();
            foreach (BaseToolItemViewModel toolItem in actionToolItems)
            {
                ActionToolItems.Add(toolItem);
                PopupMenuToolItems.Add(toolItem);
            }
            PopupMenuToolItems.Add(new SeparatorToolItemViewModel());
            SetPopupMenuToolItems();
        }

        /// <summary>
        /// Visibility and enabled state are always set together.
        /// </summary>
        public void ShowHelpToolItem(bool enable)
        {
            helpToolItem.Enabled = enable;
            helpToolItem.Visible = enable;
        }


        /// <summary>
        /// Bar order is: Actions popup, separator, common items, separator, view option items if
        /// any, separator, export, print, separator, ignore-context, refresh, help. Separators are
        /// new instances on each call. The view items are also kept in viewBarToolItems so
        /// ClearViewToolItems and EnableToolItems can reach them.
        /// </summary>
        public void SetBarToolItems(IReadOnlyList<OptionCheckToolItemViewModel> viewToolItems)
        {
            viewBarToolItems.Clear();
            BarToolItems.Clear();

            BarToolItems.Add(ActionsBarToolItem);
            BarToolItems.Add(new SeparatorToolItemViewModel());

            foreach (BaseToolItemViewModel toolItem in commonToolItems)
            {
                BarToolItems.Add(toolItem);
            }

            BarToolItems.Add(new SeparatorToolItemViewModel());
            if (viewToolItems != null)
            {
                foreach (OptionCheckToolItemViewModel itemViewModel in viewToolItems)
                {
                    viewBarToolItems.Add(itemViewModel);
                    BarToolItems.Add(itemViewModel);
                }
            }
            BarToolItems.Add(new SeparatorToolItemViewModel());
            BarToolItems.Add(exportToolItem);
            BarToolItems.Add(printToolItem);

            BarToolItems.Add(new SeparatorToolItemViewModel());

            BarToolItems.Add(ignoreContextToolItem);
            BarToolItems.Add(RefreshToolItem);
            BarToolItems.Add(helpToolItem);
            
        }

        /// <summary>
        /// Removes only the view option items. The separators around them stay in BarToolItems.
        /// </summary>
        public void ClearViewToolItems()
        {
            foreach (OptionCheckToolItemViewModel itemViewModel in viewBarToolItems)
            {
                BarToolItems.Remove(itemViewModel);
            }
            viewBarToolItems.Clear();
        }
        #endregion

#endregion

        #region Event Handlers

        private void OnRefreshClick(ToolClickArgs args)
        {
            OnRefresh?.Invoke();
        }

        private void OnToolIgnoreContext(ToolClickArgs args)
        {
            // The cast expects the clicked item to be a CheckToolItemViewModel, as the
            // ignore-context item is; its State is passed to subscribers.
            OnIgnoreContext?.Invoke(((CheckToolItemViewModel)args.Item).State);
        }

        private void OnHelpClick(ToolClickArgs args)
        {
            OnViewHelp?.Invoke();
        }

        private void OnExportClick(ToolClickArgs args)
        {
            // Needs SetGridNavigator to have been called; until then the field is null.
            gridNavigator.Export();
        }

        private void OnPrintClick(ToolClickArgs args)
        {
            gridNavigator.Print();
        }

        #endregion

        #region Fields
        private readonly ToolItem ignoreContextToolItem;
        private readonly ToolItem helpToolItem;
        private readonly ToolItem exportToolItem;
        private readonly ToolItem printToolItem;
        private readonly List<BaseToolItemViewModel> commonToolItems;

        private readonly List<OptionCheckToolItemViewModel> viewBarToolItems;

       
        private GridNavigatorView gridNavigator;

        #endregion


        /// <summary>
        /// isLoaded is broadcast and applied to every view option item, while the other three flags
        /// set requery, export and print individually.
        /// </summary>
        private void EnableToolItems(bool isLoaded, bool enableRequery, bool enablePrint, bool enableExport)
        {
            // The broadcast reaches OnEnabledMessage on this instance too. If delivery is
            // synchronous, the next line then overrides the refresh state with enableRequery.
            messenger.Send(new EnabledMessage(isLoaded));
            RefreshToolItem.Enabled = enableRequery;
            exportToolItem.Enabled = enableExport;
            printToolItem.Enabled = enablePrint;
            foreach (OptionCheckToolItemViewModel itemViewModel in viewBarToolItems)
            {
                itemViewModel.Enabled = isLoaded;
            }
        }

        public void DisableToolItems()
        {
            EnableToolItems(false, false, false, false);
        }
       

        /// <summary>
        /// Always treats the grid as loaded, so view option items become enabled.
        /// </summary>
        public void EnableToolItems(bool enableRequery, bool enablePrint, bool enableExport)
        {
            EnableToolItems(true, enableRequery, enablePrint, enableExport);
        }

        public void SetGridNavigator(GridNavigatorView gridNavigator)
        {
            this.gridNavigator = gridNavigator;

        }

        /// <summary>
        /// Empties every collection, including the Actions popup's items and the common items, so
        /// the Set methods must run again to rebuild the bars. The fixed items created in the
        /// constructor are kept.
        /// </summary>
        public void Clear()
        {
            ActionToolItems.Clear();
            viewBarToolItems.Clear();
            commonToolItems.Clear();
            BarToolItems.Clear();
            PopupMenuToolItems.Clear();
        }


        private bool showPageNavigator;

        public bool ShowPageNavigator
        {
            get => showPageNavigator;
            set => SetPropertyValue(ref showPageNavigator, value);
        }

        private void OnEnabledMessage(EnabledMessage enabledMessage)
        {
            RefreshToolItem.Enabled = enabledMessage.Enabled;
        }
    }

    #endregion
}
