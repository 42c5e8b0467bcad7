/*
 * Code-behind for the check option view; the constructor only loads its XAML content.
 */
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    public partial class CheckOptionView
    {
        public CheckOptionView()
        {
            InitializeComponent();
        }
    }
}
