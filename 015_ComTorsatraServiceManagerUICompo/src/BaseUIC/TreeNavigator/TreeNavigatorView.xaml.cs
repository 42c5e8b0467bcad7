/*
 * Code-behind of the tree navigator user control; its constructor builds the XAML content, and
 * ItemCallFromTreeNavigatorEventArgsConverter checks for this type.
 */
using System.Windows.Controls;
using WpfAnimatedGif;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator
{
    /// <summary>
    /// Interaction logic for TreeNavigatorView.xaml
    /// </summary>
    public partial class TreeNavigatorView : UserControl
    {
        public TreeNavigatorView()
        {
            InitializeComponent();

            var isAnimated = ImageBehavior.AnimatedSourceProperty;
        }
    }
}
