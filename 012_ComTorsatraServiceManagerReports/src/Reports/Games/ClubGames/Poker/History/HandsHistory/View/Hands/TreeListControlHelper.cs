/*
 * Declares two bool attached properties for DevExpress tree views: HasVisibleRows only stores a
 * value, while SearchPanelVisible has a change callback that shows or hides the search panel of
 * the TreeListView it is set on.
 */
using System.Windows;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
    public static class TreeListControlHelper
    {
        /// <summary>
        /// There is no change callback here, so the property is only a value holder for bindings
        /// and triggers, read and written through GetHasVisibleRows and SetHasVisibleRows.
        /// </summary>
        public static readonly DependencyProperty HasVisibleRowsProperty =
            DependencyProperty.RegisterAttached("HasVisibleRows", typeof(bool), typeof(TreeListControlHelper));

        public static readonly DependencyProperty SearchPanelVisibleProperty =
            DependencyProperty.RegisterAttached("SearchPanelVisible", typeof(bool), typeof(TreeListControlHelper),
                new FrameworkPropertyMetadata(SearchPanelVisibleChanged));

        /// <summary>
        /// The bool default is false, and WPF calls this only when the value really changes, so
        /// setting false on a fresh view never calls HideSearchPanel.
        /// </summary>
        private static void SearchPanelVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The cast throws InvalidCastException if the property is set on anything but a
            // TreeListView.
            var treeView = (TreeListView)obj;

            if (!(bool)e.NewValue)
                treeView.HideSearchPanel();
            else
                treeView.ShowSearchPanel(true);
        }

        public static bool GetHasVisibleRows(DependencyObject obj)
        {
            return (bool)obj.GetValue(HasVisibleRowsProperty);
        }

        public static void SetHasVisibleRows(DependencyObject obj, bool value)
        {
            obj.SetValue(HasVisibleRowsProperty, value);
        }

        public static bool GetSearchPanelVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(SearchPanelVisibleProperty);
        }

        public static void SetSearchPanelVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(SearchPanelVisibleProperty, value);
        }
    }
}
