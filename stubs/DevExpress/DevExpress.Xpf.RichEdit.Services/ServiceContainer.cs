// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.Services.ServiceContainer (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Xpf.RichEdit.Services
{
    /// <summary>Holds the services set on a rich text editor in XAML (attached <c>Services</c>).</summary>
    public static class ServiceContainer
    {
        public static readonly DependencyProperty ServicesProperty =
            DependencyProperty.RegisterAttached("ServicesInternal", typeof(ObservableCollection<object>), typeof(ServiceContainer));

        public static ObservableCollection<object> GetServices(DependencyObject obj)
        {
            var services = (ObservableCollection<object>)obj.GetValue(ServicesProperty);
            if (services == null) obj.SetValue(ServicesProperty, services = new ObservableCollection<object>());
            return services;
        }
    }
}
