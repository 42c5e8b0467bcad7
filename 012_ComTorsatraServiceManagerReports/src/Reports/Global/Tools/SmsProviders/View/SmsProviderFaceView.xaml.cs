/*
 * Code-behind for the face view; it only builds the controls defined in its markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View
{
    public partial class SmsProviderFaceView : UserControl
    {
        public SmsProviderFaceView()
        {
            InitializeComponent();
        }
    }
}
