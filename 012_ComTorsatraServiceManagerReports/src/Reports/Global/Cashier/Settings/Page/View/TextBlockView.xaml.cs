/*
 * Loads the XAML layout for the text block editing control and exposes a public static key string
 * named BlockNameKey.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View
{
    public partial class TextBlockView : UserControl
    {
        public static string BlockNameKey = "BlockNameKey";

        public TextBlockView()
        {
            InitializeComponent();
        }
    }
}
