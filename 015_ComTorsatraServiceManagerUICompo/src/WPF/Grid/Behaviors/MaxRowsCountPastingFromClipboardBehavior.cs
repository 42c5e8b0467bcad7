/*
 * Cancels clipboard row pasting into a table view while the grid's items source already holds more
 * than a fixed number of rows.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
    {
    using System.Collections;

    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;


    /// <summary>
    /// The max rows count pasting from clipboard behavior.
    /// </summary>
    public class MaxRowsCountPastingFromClipboardBehavior : Behavior<TableView>
        {
        /// <summary>
        /// The max rows count.
        /// </summary>
        private const int MaxRowsCount = 999;

        protected override void OnAttached()
            {
            AssociatedObject.ClipboardRowPasting += OnTableViewClipboardRowPasting;
            }

        protected override void OnDetaching()
            {
            AssociatedObject.ClipboardRowPasting -= OnTableViewClipboardRowPasting;
            }

        private void OnTableViewClipboardRowPasting( object sender, ClipboardRowPastingEventArgs e )
            {
            // The limit is checked against rows already in the list, not the clipboard: with 999
            // rows pasting goes on, with 1000 the row is cancelled. ItemsSource must implement
            // IList or the cast throws.
            if ( ( ( IList ) AssociatedObject.Grid.ItemsSource ).Count > MaxRowsCount ) { e.Cancel = true; }
            }
        }
    }
