/*
 * Extends the HTML text view model with an observable list of parameter names that the view can
 * bind to.
 */
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters
{
    public class HtmlTextParametersViewModel : HtmlTextViewModel
    {
        public HtmlTextParametersViewModel(string serverUrl) : base(serverUrl)
        {
            Parameters = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Parameters { get; }
    }
}
