/*
 * Code-behind for a TextBlock-based view whose content comes from its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Interaction logic for KnowledgeBaseView.xaml
    /// </summary>
    public partial class KnowledgeBaseView : TextBlock
    {
        public KnowledgeBaseView()
        {
            InitializeComponent();
        }
    }


}
