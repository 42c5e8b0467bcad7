/*
 * Builds nested master-detail levels in a DevExpress grid on demand. When a grid's items source
 * changes and some item has a non-empty child collection under DetailsPropertyName, the grid gets
 * a detail descriptor cloned from a template descriptor. Each cloned level is a new GridControl
 * that copies the template grid's columns and carries its own instance of this behavior, so the
 * next level is built the same way when its rows arrive. The deepest level built so far is
 * recorded on the outermost grid, and each grid's Tag holds its depth.
 */
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
    {
    public class InnerDetailsGridBehavior : Behavior<GridControl>
        {
        /// <summary>
        /// Set on behavior instances rather than on grids; holds the template descriptor whose grid
        /// or grids are copied for every level.
        /// </summary>
        public static readonly DependencyProperty RootProperty = DependencyProperty.RegisterAttached( "RootDetailDescriptor", typeof( DetailDescriptorBase ), typeof( InnerDetailsGridBehavior ) );
        /// <summary>
        /// Read and written only on the outermost grid: the deepest level already given a detail
        /// descriptor, starting at 0.
        /// </summary>
        public static readonly DependencyProperty LevelsCreatedProperty = DependencyProperty.RegisterAttached( "LevelsCreated", typeof( int ), typeof( InnerDetailsGridBehavior ), new PropertyMetadata( 0 ) );
        public static DetailDescriptorBase GetRootDetailDescriptor( DependencyObject obj )
            {
            return ( DetailDescriptorBase ) obj.GetValue( RootProperty );
            }
        public static void SetRootDetailDescriptor( DependencyObject obj, DetailDescriptorBase gridControl )
            {
            obj.SetValue( RootProperty, gridControl );
            }
        private static int GetLevelsCreated( DependencyObject obj )
            {
            return ( int ) obj.GetValue( LevelsCreatedProperty );
            }
        private static void SetLevelsCreated( DependencyObject obj, int value )
            {
            obj.SetValue( LevelsCreatedProperty, value );
            }
        /// <summary>
        /// Name of the row property holding child rows; used both to find rows with details and as
        /// the ItemsSourcePath of each copied level.
        /// </summary>
        public string DetailsPropertyName { get; set; }
        protected override void OnAttached()
            {
            base.OnAttached();
            AssociatedObject.ItemsSourceChanged += OnItemsSourceChanged;
            }
        /// <summary>
        /// Follows GetMasterGrid recursively until a grid with no master is reached, so all nested
        /// levels share one LevelsCreated counter.
        /// </summary>
        private static GridControl GetRootGrid( GridControl grid )
            {
            GridControl master = grid.GetMasterGrid();
            if ( master == null ) { return grid; }
            return GetRootGrid( master );
            }
        private void OnItemsSourceChanged( object sender, ItemsSourceChangedEventArgs e )
            {
            // Tag is the grid's depth; a grid with no Tag converts to 0, so the top grid is level
            // 0 and its details become level 1.
            int level = Convert.ToInt32( ((FrameworkElement) sender).Tag );

            // A source that is not an ICollection makes this cast throw; a null source passes and
            // counts as having no details.
            var itemsSource = (ICollection) e.NewItemsSource;

            if ( !IsContainDetails( itemsSource ) ) { return; }

            CreateDetailsGrid( level + 1 );
            }
        private void CreateDetailsGrid( int level )
            {
            GridControl rootGrid = GetRootGrid( AssociatedObject );
            // Example: once the top grid has built level 1, the root counter is 1, so a later
            // request for level 1 returns here, while a level-1 grid asking for level 2 goes on.
            if ( GetLevelsCreated( rootGrid ) >= level ) { return; }

            SetLevelsCreated( rootGrid, level );
            AssociatedObject.DetailDescriptor = CopyRootDetailDescriptor( level );
            var tableView = ( TableView ) AssociatedObject.View;
            tableView.AllowMasterDetail = true;
            // Master-detail is switched on only now, and the expand button is shown per row by
            // DetailButtonVisibleConverter using DetailsPropertyName; the view must be a TableView
            // or the cast throws.
            tableView.IsDetailButtonVisibleBinding = new Binding( "Row" ) { Converter = new DetailButtonVisibleConverter() { DetailsPropertyName = DetailsPropertyName } };
            }
        /// <summary>
        /// Mirrors the template's shape: a single DataControlDetailDescriptor is copied directly,
        /// and a DetailDescriptorSelector is rebuilt trigger by trigger, with each trigger's
        /// binding and value carried over.
        /// </summary>
        private DetailDescriptorBase CopyRootDetailDescriptor( int level )
            {
            DetailDescriptorBase rootDetailDescriptor = GetRootDetailDescriptor( this );

            var detailDescriptor = rootDetailDescriptor as DataControlDetailDescriptor;
            if ( detailDescriptor != null ) { return CopyDetailDescriptor( detailDescriptor, level ); }

            var detailDescriptorSelector = rootDetailDescriptor as DetailDescriptorSelector;
            if ( detailDescriptorSelector != null )
                {
                var result = new DetailDescriptorSelector();
                foreach ( DetailDescriptorTrigger item in detailDescriptorSelector.Items )
                    {
                    var dataControlDetailDescriptor = item.DetailDescriptor as DataControlDetailDescriptor;
                    // Every trigger must wrap a DataControlDetailDescriptor; any other kind
                    // throws.
                    if ( dataControlDetailDescriptor == null ) { throw new ArgumentOutOfRangeException( "detailDescriptor" ); }

                    DataControlDetailDescriptor detailDescriptorCopy = CopyDetailDescriptor( dataControlDetailDescriptor, level );
                    var trigger = new DetailDescriptorTrigger { DetailDescriptor = detailDescriptorCopy, Binding = CopyBinding( item.Binding ), Value = item.Value };
                    result.Items.Add( trigger );
                    }
                return result;
                }

            // A null template or any other descriptor type also ends here.
            throw new ArgumentOutOfRangeException( "detailDescriptorBase" );
            }
        private DataControlDetailDescriptor CopyDetailDescriptor( DataControlDetailDescriptor detailDescriptor, int level )
            {
            var rootGrid = (GridControl) detailDescriptor.DataControl;

            // The level in Tag is what this grid's own behavior reads when its items source
            // changes.
            var detailGrid = new GridControl { Tag = level };

            foreach ( GridColumn column in rootGrid.Columns )
                {
                var detailColumn = new GridColumn
                    {
                    FieldName = column.FieldName,
                    Binding = CopyBinding( column.Binding ),
                    Header = column.Header,
                    Width = column.Width,
                    Style = column.Style                    
                    };
                detailGrid.Columns.Add( detailColumn );
                }

            var rootGridTableView = ( TableView ) rootGrid.View;
            var detailGridTableView = ( TableView ) detailGrid.View;
            detailGridTableView.AutoWidth = rootGridTableView.AutoWidth;
            // Nested levels hide column headers; AutoWidth is the only view setting taken from the
            // template.
            detailGridTableView.ShowColumnHeaders = false;

            // A fresh behavior pointing at the same template is what lets the chain continue one
            // level deeper.
            BehaviorCollection behaviors = Interaction.GetBehaviors(detailGrid);
            var innerDetailsGridBehavior = new InnerDetailsGridBehavior { DetailsPropertyName = DetailsPropertyName };
            SetRootDetailDescriptor( innerDetailsGridBehavior, GetRootDetailDescriptor( this ) );
            behaviors.Add( innerDetailsGridBehavior );
            return new DataControlDetailDescriptor { DataControl = detailGrid, ItemsSourcePath = DetailsPropertyName };
            }
        /// <summary>
        /// Copies only Path, Mode and Converter of a Binding, and rebuilds a MultiBinding with its
        /// inner bindings copied recursively; any other BindingBase kind throws.
        /// </summary>
        private static BindingBase CopyBinding( BindingBase bindingBase )
            {
            if ( bindingBase == null ) { return null; }

            if ( bindingBase is Binding binding ) { return new Binding { Path = binding.Path, Mode = binding.Mode, Converter = binding.Converter }; }

            if ( bindingBase is MultiBinding multiBinding )
                {
                var multiBindingCopy = new MultiBinding { Converter = multiBinding.Converter, Mode = multiBinding.Mode };
                foreach ( BindingBase innerBindingBase in multiBinding.Bindings ) { multiBindingCopy.Bindings.Add( CopyBinding( innerBindingBase ) ); }
                return multiBindingCopy;
                }

            throw new ArgumentOutOfRangeException( "bindingBase" );
            }
        /// <summary>
        /// True as soon as one item's DetailsPropertyName value is a non-empty ICollection; null or
        /// empty sources give false.
        /// </summary>
        private bool IsContainDetails( ICollection itemsSource )
            {
            if ( itemsSource == null || itemsSource.Count == 0 ) { return false; }

            foreach ( object item in itemsSource )
                {
                if ( TypeHelper.GetPropertyValue( item.GetType(), DetailsPropertyName, item ) is ICollection childItemsSource && childItemsSource.Count > 0 ) { return true; }
                }

            return false;
            }
        protected override void OnDetaching()
            {
            AssociatedObject.ItemsSourceChanged -= OnItemsSourceChanged;
            base.OnDetaching();
            }
        }
    }
