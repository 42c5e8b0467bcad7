/*
 * User control that wraps another view. ContentProperty sends child content written in XAML into
 * View, a dependency property of type object, so it can be bound or styled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    [ContentProperty(nameof(View))]
    public partial class LoadingDecoratorView : UserControl
    {
        public LoadingDecoratorView()
        {
            InitializeComponent();
        }

        public object View
        {
            get { return GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(object), typeof(LoadingDecoratorView));
    }
}
