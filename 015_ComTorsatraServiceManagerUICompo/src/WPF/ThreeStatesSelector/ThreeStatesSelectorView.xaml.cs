/*
 * Code-behind that only runs InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
    public partial class ThreeStatesSelectorView : UserControl
    {
        public ThreeStatesSelectorView()
        {
            InitializeComponent();
        }
    }
}
