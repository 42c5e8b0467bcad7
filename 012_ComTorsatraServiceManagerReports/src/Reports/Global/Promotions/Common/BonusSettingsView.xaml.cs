/*
 * Hosts the bonus settings editor inside a WPF control and forwards state changes to it. Setting
 * IsReadOnly or IsChanged calls into the hosted control, and a BonusSettingsBean arriving as
 * DataContext initializes it. When the containing window closes, the Windows Forms host and its
 * child are disposed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal partial class BonusSettingsView : UserControl
    {
        /// <summary>
        /// The callback runs only when the value actually changes, so leaving the default false
        /// never calls SetReadOnly.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty        = DependencyProperty.Register( nameof(IsReadOnly), typeof(bool),
            typeof(BonusSettingsView), 
            new PropertyMetadata( false,
                ( o, args ) => ( ( BonusSettingsView )o ).OnIsReadOnlyChanged() ) );
        public static readonly DependencyProperty IsChangedProperty         = DependencyProperty.Register( nameof(IsChanged), typeof(bool),
            typeof(BonusSettingsView), 
            new PropertyMetadata( false,
                ( o, args ) => ( ( BonusSettingsView )o ).OnIsChangedChanged() ) );

        public          BonusSettingsView()
        {
            InitializeComponent();
            DataContextChanged+= new DependencyPropertyChangedEventHandler(OnDataContextChanged);
            Loaded += new RoutedEventHandler( OnLoaded );
        }

        #region Properties

        public          bool                            IsReadOnly
        {
            get => ( bool )GetValue( IsReadOnlyProperty );
            set => SetValue( IsReadOnlyProperty, value );
        }

        public bool                                     IsChanged
        {
            get => ( bool )GetValue( IsChangedProperty );
            set => SetValue( IsChangedProperty, value );
        }

        private void OnIsReadOnlyChanged()
        {
            BonusSettingsControl.SetReadOnly();
        }

        private void OnIsChangedChanged()
        {
            BonusSettingsControl.SetIsChangedForeground();
        }

        private void OnDataContextChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            // Any other DataContext, including null, is ignored and leaves the control as it was.
            if( DataContext is BonusSettingsBean bonusSettingsBean )
            {
                BonusSettingsControl.Init( bonusSettingsBean );
            }
        }
        #endregion

        #region Event handlers

        private void OnLoaded( object sender, RoutedEventArgs e )
        {
            // The window is looked up on Loaded, since before then the control may not be inside a
            // window yet; Loaded can fire more than once, and each time adds another Closed
            // handler.
            var window = Window.GetWindow( this );
            if( window != null )
                window.Closed += new EventHandler( window_Closed );
        }

        private void window_Closed( object sender, System.EventArgs e )
        {
            // The host is set to null after disposal, so a later call to this handler returns here
            // instead of disposing twice.
            if( WindowsFormsHost == null )
                return;

            if( WindowsFormsHost.Child != null )
            {
                // The child is disposed and detached before the host itself is disposed.
                WindowsFormsHost.Child.Dispose();
                WindowsFormsHost.Child = null;
            }

            WindowsFormsHost.Dispose();
            WindowsFormsHost = null;
        }
        #endregion
    }
}
