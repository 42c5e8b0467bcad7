/*
 * Composes the tree, filter and grid navigator view models for an explorer view and exposes two
 * commands for it. The filter splitter position is stored directly in the ClientWindowConfig
 * passed in, so reads and writes of it go to that config object. Requery requests are forwarded to
 * the grid navigator's refresh tool.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer
{
    public class ExplorerViewModel : BaseViewModel
    {
        private readonly ClientWindowConfig config;

        public ExplorerViewModel(TreeNavigatorViewModel treeNavigatorViewModel,
            FilterViewModel filterViewModel, GridNavigatorViewModel gridNavigatorViewModel,
            ClientWindowConfig config)
        {
            this.config = config;
            TreeNavigatorViewModel = treeNavigatorViewModel;
            FilterViewModel = filterViewModel;
            GridNavigatorViewModel = gridNavigatorViewModel;
            // DelegateCommand<int> expects an int parameter for the splitter position.
            FilterSplitterPositionChangedCommand = new DelegateCommand<int>(ChangeFilterSplitterPosition);
            RequeryCommand = new DelegateCommand<bool>(Requery);
        }

        public TreeNavigatorViewModel TreeNavigatorViewModel { get; }
        public FilterViewModel FilterViewModel { get; }
        public GridNavigatorViewModel GridNavigatorViewModel { get; }
        public ICommand FilterSplitterPositionChangedCommand { get; }
        public ICommand RequeryCommand { get; }
        public string ExplorerName { get; set; }

        /// <summary>
        /// The setter is private, so this changes only through
        /// FilterSplitterPositionChangedCommand, and every change is written straight to
        /// config.FilterHeight.
        /// </summary>
        public int FilterSplitterPosition
        {
            get { return config.FilterHeight; }
            private set { config.FilterHeight = value; }
        }

        private void ChangeFilterSplitterPosition(int splitterPosition)
        {
            FilterSplitterPosition = splitterPosition;
        }

        /// <summary>
        /// A false argument does nothing. True runs the refresh tool's click command with false as
        /// its parameter.
        /// </summary>
        private void Requery(bool needRequery)
        {
            if (!needRequery)
                return;

            GridNavigatorViewModel.RefreshToolItem.ClickCommand.Execute(false);
        }

        public void SetGridNavigator(GridNavigatorView gridNavigator)
        {
            GridNavigatorViewModel.SetGridNavigator(gridNavigator);
        }
    }
}
