/*
 * WinForms control for the info popup; the constructor only builds the popup, icon and label.
 */
using System.Windows.Forms;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    internal partial class FindObjectInfoContent : UserControl
    {
        public FindObjectInfoContent()
        {
            InitializeComponent();
        }
    }
}
