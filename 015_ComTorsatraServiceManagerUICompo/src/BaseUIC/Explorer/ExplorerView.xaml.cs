using System;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer
{
    public partial class ExplorerView : UserControl, IDisposable
    {
        /// <summary>
        /// Setting the view model as DataContext here lets the child views inherit it; the filter
        /// view takes its FilterViewModel from it.
        /// </summary>
        public ExplorerView(ExplorerViewModel explorerViewModel)
        {
            InitializeComponent();
            DataContext = explorerViewModel;
        }

        public GridNavigatorView GridNavigator { get { return gridNavigator; } }

        public PageNavigator PageNavigator
        {
            get { return gridNavigator.PageNavigator; }
        }

        /// <summary>
        /// Disposing the view releases only the grid navigator; the filter control is not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            gridNavigator.Dispose();
        }
    }
}
