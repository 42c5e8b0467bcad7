/*
 * Raises LayoutChanged whenever the watched layout of a GridControl changes. Attaching adds a
 * notifier on the grid's filter string and on each watched property of every column, and
 * subscribes to the column, total-summary and group-summary collections. Every notifier and
 * collection event ends in OnLayoutChanged. A change to the column collection first brings the
 * column notifiers up to date, so added columns get watched and removed ones are dropped.
 * Detaching removes the subscriptions and disposes every notifier.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors.Layout
    {
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// Raises LayoutChanged when a part of the grid's layout that is stored changes: a column's
    /// width, place, visibility, sorting or grouping, the columns themselves, the filter or the
    /// summaries.
    /// </summary>
    public class LayoutChangedBehavior : Behavior<GridControl>
        {
        /// <summary>
        /// The column properties watched, each with the kind of change it reports.
        /// </summary>
        private static readonly Dictionary<DependencyProperty, LayoutChangedType> ColumnProperties = new Dictionary<DependencyProperty, LayoutChangedType>
            {
                { ColumnBase.WidthProperty, LayoutChangedType.ColumnWidth },
                { ColumnBase.VisibleIndexProperty, LayoutChangedType.ColumnVisibleIndex },
                { ColumnBase.VisibleProperty, LayoutChangedType.ColumnVisible },
                { ColumnBase.SortOrderProperty, LayoutChangedType.ColumnSortOrder },
                { ColumnBase.SortIndexProperty, LayoutChangedType.ColumnSortIndex },
                { GridColumn.GroupIndexProperty, LayoutChangedType.ColumnGroupIndex }
            };

        /// <summary>
        /// The notifiers of each watched column.
        /// </summary>
        private readonly Dictionary<GridColumn, List<PropertyChangeNotifier>> columnNotifiers = new Dictionary<GridColumn, List<PropertyChangeNotifier>>();

        /// <summary>
        /// The notifier of the grid's filter.
        /// </summary>
        private PropertyChangeNotifier filterNotifier;

        /// <summary>
        /// Each raise lists exactly one change kind. With no subscriber nothing is raised.
        /// </summary>
        public event EventHandler<LayoutChangedEventArgs> LayoutChanged;

        protected override void OnAttached()
            {
            base.OnAttached();

            // The filter notifier is kept in a field so that OnDetaching can dispose it.
            this.filterNotifier = this.Watch( this.AssociatedObject, DataControlBase.FilterStringProperty, LayoutChangedType.Filter );
            // This runs before the Columns subscription so that the starting columns are watched.
            // The dictionary is still empty at this point, so nothing is dropped.
            this.WatchColumns();
            this.AssociatedObject.Columns.CollectionChanged += this.OnColumnsChanged;
            this.AssociatedObject.TotalSummary.CollectionChanged += this.OnTotalSummaryChanged;
            this.AssociatedObject.GroupSummary.CollectionChanged += this.OnGroupSummaryChanged;
            }

        protected override void OnDetaching()
            {
            this.AssociatedObject.Columns.CollectionChanged -= this.OnColumnsChanged;
            this.AssociatedObject.TotalSummary.CollectionChanged -= this.OnTotalSummaryChanged;
            this.AssociatedObject.GroupSummary.CollectionChanged -= this.OnGroupSummaryChanged;
            this.filterNotifier.Dispose();
            // The keys are copied with ToList because DropColumn removes entries from the
            // dictionary. Enumerating Keys directly while it changes would throw
            // InvalidOperationException.
            foreach ( var column in this.columnNotifiers.Keys.ToList() )
                {
                this.DropColumn( column );
                }

            base.OnDetaching();
            }

        /// <summary>
        /// Watches the columns not watched yet and drops the notifiers of the columns that are gone.
        /// </summary>
        private void WatchColumns()
            {
            // A column that has notifiers but is no longer in the grid's Columns gets dropped.
            // ToList fixes the set before DropColumn changes the dictionary.
            foreach ( var column in this.columnNotifiers.Keys.Except( this.AssociatedObject.Columns ).ToList() )
                {
                this.DropColumn( column );
                }

            // Each new column gets one notifier per entry of ColumnProperties, six in all, in the
            // order they appear there. ToList is needed because the Add below would change the
            // keys that the lazy Except query reads.
            foreach ( var column in this.AssociatedObject.Columns.Except( this.columnNotifiers.Keys ).ToList() )
                {
                this.columnNotifiers.Add( column, ColumnProperties.Select( property => this.Watch( column, property.Key, property.Value ) ).ToList() );
                }
            }

        private void DropColumn( GridColumn column )
            {
            // The column must already be a key, or the indexer throws KeyNotFoundException. Both
            // callers pass keys taken from the dictionary.
            foreach ( var notifier in this.columnNotifiers[column] )
                {
                notifier.Dispose();
                }

            this.columnNotifiers.Remove( column );
            }

        /// <summary>
        /// Returns a notifier that reports a change of the property as the given kind.
        /// </summary>
        private PropertyChangeNotifier Watch( DependencyObject source, DependencyProperty property, LayoutChangedType layoutChangedType )
            {
            var notifier = new PropertyChangeNotifier( source, property );
            // The handler ignores the sender and the event args. It reports the captured kind, so
            // a Width change on any column reports ColumnWidth.
            notifier.ValueChanged += ( sender, e ) => this.OnLayoutChanged( layoutChangedType );
            return notifier;
            }

        private void OnColumnsChanged( object sender, NotifyCollectionChangedEventArgs e )
            {
            // Added columns get their notifiers before the single Columns event is raised,
            // whatever the collection action was.
            this.WatchColumns();
            this.OnLayoutChanged( LayoutChangedType.Columns );
            }

        private void OnTotalSummaryChanged( object sender, NotifyCollectionChangedEventArgs e )
            {
            this.OnLayoutChanged( LayoutChangedType.TotalSummary );
            }

        private void OnGroupSummaryChanged( object sender, NotifyCollectionChangedEventArgs e )
            {
            this.OnLayoutChanged( LayoutChangedType.GroupSummary );
            }

        private void OnLayoutChanged( LayoutChangedType layoutChangedType )
            {
            // A new one-item list is made for each change. Dragging a column's width therefore
            // raises one ColumnWidth event per Width change.
            this.LayoutChanged?.Invoke( this, new LayoutChangedEventArgs { LayoutChangedTypes = new List<LayoutChangedType> { layoutChangedType } } );
            }
        }
    }
