namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors.Layout
    {
    using System;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// The property change notifier. Calls an EventHandler when a dependency property changes value.
    /// </summary>
    public class PropertyChangeNotifier : DependencyObject
        {
        /// <summary>
        /// The value property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register( "Value", typeof( object ), typeof( PropertyChangeNotifier ), new FrameworkPropertyMetadata( null, OnValuePropertyChanged ) );

        /// <summary>
        /// The property source.
        /// </summary>
        private readonly WeakReference propertySource;

        /// <summary>
        /// The value changed.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// The on value property changed.
        /// </summary>
        /// <param name="dependencyObject">
        /// The dependency object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private static void OnValuePropertyChanged( DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e )
            {
            // Value is registered only on this type, so the cast holds.
            var pcn = ( PropertyChangeNotifier ) dependencyObject;
            pcn.OnValueChanged( e );
            }


        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public object Value
            {
            get { return GetValue( ValueProperty ); }
            set { SetValue( ValueProperty, value ); }
            }

        /// <summary>
        /// Gets the property source.
        /// </summary>
        public DependencyObject PropertySource
            {
            get
                {

                // The watched object is held weakly, so this notifier does not keep it alive. Once
                // it is collected this returns null.
                return this.propertySource == null || !this.propertySource.IsAlive ? null : ( DependencyObject ) this.propertySource.Target;
                }
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeNotifier"/> class.
        /// </summary>
        /// <param name="propertySource">
        /// The property source.
        /// </param>
        /// <param name="property">
        /// The property.
        /// </param>
        public PropertyChangeNotifier( DependencyObject propertySource, DependencyProperty property )
            {
            if ( propertySource == null )
                {
                throw new ArgumentNullException( "propertySource" );
                }

            if ( property == null )
                {

                throw new ArgumentNullException( "property" );
                }

            this.propertySource = new WeakReference( propertySource );

            // Watch for a change to Value.
            var b = new Binding { Path = new PropertyPath( property ), Mode = BindingMode.OneWay, Source = propertySource };
            // Each change of the watched property updates Value, which raises ValueChanged. A
            // change made while binding here is not reported, because no handler can be attached
            // yet.
            BindingOperations.SetBinding( this, ValueProperty, b );
            }

        /// <summary>
        /// The on value changed.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnValueChanged( DependencyPropertyChangedEventArgs e )
            {
            // Handlers get no old or new value and must read the source again.
            if ( ValueChanged != null )
                {
                ValueChanged( this, EventArgs.Empty );
                }
            }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
            {
            // Handlers are dropped first because clearing the binding resets Value, which would
            // otherwise raise ValueChanged once more.
            this.ValueChanged = null;
            BindingOperations.ClearBinding( this, ValueProperty ); // Remove the binding.
            }
        }
    }
